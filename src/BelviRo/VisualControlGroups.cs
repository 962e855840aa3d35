using System.Collections.Generic;

namespace BelviRo
{
    /// <summary>
    /// Controls (or tool strip items) whose Enabled, or another bool property, follows one
    /// condition.
    /// </summary>
    internal class VisualControlGroup
    {
        public delegate bool ControlCondition();

        private readonly string property;
        private readonly ControlCondition condition;
        private readonly object[] items;

        public VisualControlGroup(string property, ControlCondition condition, object[] items)
        {
            this.property = property;
            this.condition = condition;
            this.items = items;
        }

        public void Evaluate()
        {
            bool value = condition();
            foreach (object item in items)
            {
                item.GetType().GetProperty(property).SetValue(item, value, null);
            }
        }
    }

    /// <summary>
    /// The groups of a form, evaluated in the order they were added, so a later condition may
    /// read a property that an earlier group has just set.
    /// </summary>
    internal class VisualControlGroups
    {
        private readonly List<VisualControlGroup> groups = new List<VisualControlGroup>();

        public void Add(VisualControlGroup.ControlCondition condition, object[] items)
        {
            Add("Enabled", condition, items);
        }

        public void Add(string property, VisualControlGroup.ControlCondition condition, object[] items)
        {
            groups.Add(new VisualControlGroup(property, condition, items));
        }

        public void Evaluate()
        {
            foreach (VisualControlGroup g in groups)
                g.Evaluate();
        }
    }
}
