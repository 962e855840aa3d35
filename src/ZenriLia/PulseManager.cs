/*
 * A component that animates Color properties of arbitrary objects through reflection. Each
 * PulseProperty pairs a target object with one readable and writable Color property. When
 * animation starts, the manager saves every item's current color. A Windows Forms Timer then calls
 * animation_step, which moves cur_level up and down (UpDown) or up and back to zero (Cycle).
 * apply_effect recomputes each enabled item's color from its saved value through HSL, writes it
 * back and calls the target's Refresh if it has one. Stopping restores the saved colors. The
 * nested converters let the designer's property grid pick Color property names and serialize the
 * item list.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ZenriLia {
    [Description("Manages pulse animation effect")]
    internal class PulseManager : System.ComponentModel.Component {
        /// <summary>
        /// SavePropValue must run before any frame, because apply_effect works from the saved
        /// color, not the live one.
        /// </summary>
        [Serializable]
        public class PulseProperty {
            private object ctrl;
            private PropertyInfo prop;
            private MethodInfo refresh;

            /// <summary>
            /// The base color of every frame. Because effects always start from it, repeated frames
            /// do not build on each other.
            /// </summary>
            private object old_prop_val;

            /// <summary>
            /// Empty argument lists for finding and calling a public parameterless Refresh by
            /// reflection.
            /// </summary>
            private static System.Type[] voidT = new System.Type[]{};
            private static object[] voidA = new object[] {};

            /// <summary>
            /// Disabled items are skipped by animation_step but are still saved and restored by
            /// Animation.
            /// </summary>
            internal bool Enabled = true;

            public PulseProperty() {
            }

            /// <summary>
            /// ctrl must be assigned before PulseProp, because that setter looks the property up on
            /// ctrl's type.
            /// </summary>
            public PulseProperty(object ctl, string pname) {
                this.ctrl = ctl;
                this.SetRefresh(this.ctrl);
                this.PulseProp = pname;
            }

            /// <summary>
            /// refresh stays null when the type has no public parameterless Refresh, and Refresh()
            /// then does nothing.
            /// </summary>
            private void SetRefresh(object ctl) {
                this.refresh = ctl.GetType().GetMethod("Refresh",voidT);
            }

            [Category("Behavior"), Description("Gets or sets property of PulseControl to manage")]
            public object PulseCtrl {
                get {
                    return ctrl;
                }
                // Assigning a control keeps the chosen property only when the new control has it.
                set {
                    this.ctrl = value;
                    SetRefresh(this.ctrl);
                    if((this.ctrl == null) || (this.prop == null) ||
                        String.IsNullOrEmpty(this.prop.Name) ||
                        (ctrl.GetType().GetProperty(this.prop.Name, typeof(System.Drawing.Color)) == null)) {
                        this.prop = null;
                    }
                }
            }

            [Category("Behavior"), Description("Gets or sets property of PulseControl to manage"),
                DefaultValue(null), NotifyParentProperty(true),
                TypeConverter(typeof(PulsePropertyColorConverter))]
            public string PulseProp {
                get {
                    if(prop != null) return prop.Name;
                    return null;
                }
                set {
                    if(string.IsNullOrEmpty(value)) {
                        this.prop = null;
                        return;
                    }
                    // The lookup requires the property's type to be Color, so a property with that
                    // name but another type is rejected.
                    PropertyInfo nprop = this.ctrl.GetType().GetProperty(value, typeof(System.Drawing.Color));
                    if(nprop == null) throw new Exception(
                        "PulseControlProperty must be of type Color");
                    if(!nprop.CanRead || !nprop.CanWrite) throw new Exception(
                        "PulseControlProperty value must be R/W");
                    this.prop = nprop;
                }
            }

            public void SavePropValue() {
                // Reads the live value into old_prop_val. Animation calls this on start, and Add
                // calls it for items added while running.
                this.old_prop_val = this.prop.GetValue(this.ctrl, null);
            }

            public void RestorePropValue() {
                this.prop.SetValue(this.ctrl, this.old_prop_val, null);
            }

            public object GetPropValue() {
                // Returns the saved base value, not the property's current value.
                return this.old_prop_val;
            }

            public void SetPropValue(object val) {
                this.prop.SetValue(this.ctrl, val, null);
            }

            public void Refresh() {
                if(this.refresh != null)
                    this.refresh.Invoke(this.ctrl, voidA);
            }
        }

        public enum PulseTypeEnum {
            UpDown,         // Fade in, fade out
            Cycle       // Fade in, reset, fade in
        }

        public enum EffectType {
            Brightness,     // Affects Lightness only, keeps Hue and Saturation
            LightenOnly     // Makes color lighter (works both ways)
        }

        /// <summary>
        /// For either target type ConvertTo returns a descriptor for List's parameterless
        /// constructor. The descriptor holds none of the value's items.
        /// </summary>
        public class PulsePropertyConvertor : ExpandableObjectConverter {
            public override bool CanConvertTo(ITypeDescriptorContext context,
                    Type destinationType) {
                if(destinationType == null)
                    throw new Exception("destinationType is null");

                return (destinationType == typeof(InstanceDescriptor) ||
                        destinationType == typeof(List<PulseProperty>) ||
                        base.CanConvertTo(context, destinationType));
            }

            public override object ConvertTo(ITypeDescriptorContext context,
                    System.Globalization.CultureInfo culture,
                    object value, Type destinationType) {
                if(destinationType == null)
                    throw new Exception("destinationType is null");

                if(destinationType != typeof(InstanceDescriptor) &&
                    destinationType != typeof(List<PulseProperty>))
                    return base.ConvertTo(context, culture, value, destinationType);

                // value is not used here; only the constructor is described.
                ConstructorInfo ci =
                    typeof(List<PulseProperty>).GetConstructor(Type.EmptyTypes);
                return new InstanceDescriptor(ci, null, false);
            }
        }

        public class PulsePropertyColorConverter : StringConverter {
            /// <summary>
            /// Reused on each call and cleared first, so it holds only the latest result.
            /// </summary>
            List<string> lst = new List<string>();

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues (
                    ITypeDescriptorContext context) {
                // context.Instance is the item being edited in the grid. When there is no item or
                // no target, the dropdown shows a single placeholder string.
                PulseProperty pp = (context.Instance as PulseProperty);
                lst.Clear();
                if(pp == null) {
                    lst.Add("pp == null");
                    return new TypeConverter.StandardValuesCollection(lst);
                }
                if(pp.PulseCtrl == null) {
                    lst.Add("pp.PulseCtrl == null");
                    return new TypeConverter.StandardValuesCollection(lst);
                }
                // Only public properties of the target's runtime type are listed, filtered to
                // readable and writable Color ones and sorted by name.
                PropertyInfo[] pi = pp.PulseCtrl.GetType().GetProperties();
                foreach(PropertyInfo p in pi) {
                    if(p.PropertyType == typeof(System.Drawing.Color) &&
                            p.CanRead && p.CanWrite) {
                        lst.Add(p.Name);
                    }
                }
                lst.Sort();
                return new TypeConverter.StandardValuesCollection(lst);
            }
        }

        [Category("Behavior"),
            Browsable(true),
            NotifyParentProperty(true),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            Description("List of managed controls and their properties"),
            TypeConverter(typeof(PulsePropertyConvertor)),
            DefaultValue(null)]
        public List<PulseProperty> PulseItems {
            get {
                // Recreates the list if it was set to null, so callers of the getter always get a
                // list.
                if(items == null)
                    items = new List<PulseProperty>();
                return items;
            }
            set { items = value; }
        }

        [Category("Behavior"), Description("Gets or sets maximum pulse level")]
        public uint PulseMaxLevel {
            get { return max_level; }
            set {
                // Floored at 2. The step interval uses the UpDown formula speed / 2 / max_level in
                // integer math; defaults 2000 and 9 give 111 ms.
                max_level = Math.Max(2u, value);
                timer.Interval = Math.Max(1, (int) (speed / 2 / max_level));
            }
        }

        [Category("Behavior"),
            Description("Gets or sets delay between glow pulses (milliseconds)"),
            DefaultValue(0)]
        public int PulseDelay {
            get { return delay; }
            // Negative values become 0, which means no pause between pulses.
            set { delay = Math.Max(0, value); }
        }

        [Category("Behavior"),
            Description("Gets or sets duration of the entire glow pulse (milliseconds)")]
        public uint PulseSpeed {
            get { return speed; }
            set {
                // Floors speed at 50 ms. With a large max_level the integer interval can still
                // reach 0, and Timer rejects an Interval below 1, so the interval is floored at 1.
                speed = Math.Max(50u, value);
                timer.Interval = Math.Max(1, (int) (speed / 2 / max_level));
            }
        }

        [Category("Behavior"), DefaultValue(.75f),
            Description("Get or set color adjustment factor, float, 0 to 1")]
        public float PulseColorAdj {
            get { return adjusting_factor; }
            // Clamped into 0 to 1, e.g. 1.4 becomes 1 and -0.2 becomes 0.
            set { adjusting_factor = Math.Min(1f, Math.Max(0f, value)); }
        }

        [Category("Behavior"),
            Description("Gets or sets type of pulse cycle")]
        public PulseTypeEnum PulseType {
            get { return pulseType; }
            set { pulseType = value; }
        }

        [Category("Behavior"),
            Description("Set glow effect"),
            DefaultValue(typeof(EffectType), "Brightness")]
        public EffectType PulseEffect {
            get { return effectType; }
            set { effectType = value; }
        }

        // + Constructors

        //Construct a default pulse manager
        public PulseManager() {
            InitializeComponent();
            consructor();
        }

        //Construct a pulse manager and add it to the container
        public PulseManager(System.ComponentModel.IContainer container) {
            // Adding to the container lets the container dispose this component.
            container.Add(this);
            InitializeComponent();
            consructor();
        }

        // Clean up resources
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        //Required by Designer
        private System.ComponentModel.IContainer components = null;

        //Required method for Designer Support.
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
        #endregion

        private uint max_level = 9;
        private uint speed = 2000; // milliseconds
        /// <summary>
        /// A Windows Forms Timer, so Tick and the property writes it drives run on the UI thread.
        /// </summary>
        private Timer timer = new Timer();
        private List<PulseProperty> items = new List<PulseProperty>();

        private int delay = 0; // milliseconds, before restart

        private float adjusting_factor = 0.75f;

        // + Public Functions

        public PulseManager Add(object ctl, string pname) {
            if(this.items == null) this.items =
                new List<PulseProperty>();
            PulseProperty npp = new PulseProperty(ctl, pname);
            // While animation is running the new item needs its base color now, since Animation
            // saved the others at start.
            if(this.timer.Enabled) npp.SavePropValue();
            this.items.Add(npp);
            return this;
        }

        public void SetEnabled(Object ctl, bool enabled) {
            if(this.items != null) {
                foreach(PulseProperty pp in this.items) {
                    // Matches by reference. An item disabled mid-animation keeps its last frame's
                    // color until Animation(false) restores it.
                    if(pp.PulseCtrl == ctl)
                        pp.Enabled = enabled;
                }
            }
        }

        private void consructor() {
            // Until PulseMaxLevel or PulseSpeed is set, the first tick comes after the full speed,
            // e.g. 2000 ms. The tick at level 0 then switches to the step interval.
            this.timer.Interval = (int) this.speed;
            this.timer.Tick += new EventHandler(this.animation_step);
        }

        #region Methods
        [Browsable(false)]
        public bool Animating {
            get {
                return this.timer.Enabled;
            }
            set {
                Animation(value);
            }
        }

        public void Animation(bool run) {
            // Asking for the current state does nothing, so saved colors are not overwritten by
            // animated ones.
            if(this.timer.Enabled == run) return;
            if(run) {
                // Starting needs at least one item; with none, the timer stays off and Animating
                // stays false.
                if(this.items != null && this.items.Count > 0) {
                    foreach(PulseProperty pp in this.items) {
                        pp.SavePropValue();
                    }

                    this.cur_level = 0;
                    this.incrementing = true;
                    this.timer.Start();
                }
            } else {
                this.timer.Stop();
                this.cur_level = 0;
                if(this.items != null && this.items.Count > 0) {
                    foreach(PulseProperty pp in this.items) {
                        // Every item is restored and refreshed, including disabled ones.
                        pp.RestorePropValue();
                        pp.Refresh();
                    }
                }
            }
        }

        private uint cur_level;
        private bool incrementing;
        private PulseTypeEnum pulseType;
        private EffectType effectType;

        private void animation_step(object sender, EventArgs e) {
            // Move to next step of animation
            if(this.PulseType == PulseTypeEnum.UpDown) {
                // At level 0 the step interval is set again, undoing a delay set on the previous
                // tick.
                if(this.cur_level == 0) {
                    this.timer.Interval = Math.Max(1, (int) (this.speed / 2 / this.PulseMaxLevel));
                }

                if(this.incrementing) {
                    this.cur_level++;
                    // Trace with PulseMaxLevel 9: levels go 1 to 9, then incrementing turns off
                    // and levels fall 8 down to 0. The next tick keeps level 0, turns incrementing
                    // on and applies the delay.
                    if(this.cur_level >= this.PulseMaxLevel) {
                        this.incrementing = false;
                    }
                } else if(this.cur_level == 0) {
                    this.incrementing = true;
                    if(this.delay > 0)
                        this.timer.Interval = this.delay;
                } else {
                    this.cur_level--;
                }
            } else {
                if(this.cur_level == 0) {
                    // Cycle spends the whole speed climbing: 2000 / 9 gives 222 ms per step.
                    this.timer.Interval = Math.Max(1, (int) (this.speed / this.PulseMaxLevel));
                }

                this.cur_level++;
                // Level never shows as PulseMaxLevel here: reaching it wraps to 0 for that frame,
                // and the delay follows.
                if(this.cur_level >= this.PulseMaxLevel) {
                    this.cur_level = 0;
                    if(this.delay > 0)
                        this.timer.Interval = this.delay;
                }
            }
            // Frames are applied after the level change, so the color shown matches the new
            // cur_level.
            foreach(PulseProperty pp in this.items) {
                if(pp.Enabled)
                    apply_effect(pp);
            }
        }

        private void apply_effect(PulseProperty pprop) {
            // The cast expects the saved value to be a Color, which the PulseProp setter's type
            // check arranges.
            RGBHSL.HSL hsl = RGBHSL.RGB_to_HSL((System.Drawing.Color)pprop.GetPropValue());
            if(this.effectType == EffectType.Brightness) {
                // Change Lightness
                //
                // Effect is depending on current level:
                // we will offset the lightness, it will
                // "bump up" when effect starts, than "wave back", when
                // animation is halfway than "bump down" at the end
                //
                // Result offset	^	^
                //			/ \ / \
                //			   v

                float off = (float) cur_level / (float) this.PulseMaxLevel;
                // Worked with PulseMaxLevel 9: level 3 gives 0.333, folded to 0.167 and kept
                // positive. Level 6 gives 0.667, then 0.167, negated because 6 > 4. Levels 0 and 9
                // both give 0. With the default factor 0.75, level 3 adds 0.125 to L.
                if(off > 0.5) off -= 0.5f;
                if(off > 0.25) off = 0.5f - off;
                // recall that cur_level all the way up to PulseMaxLevel
                // integer arithmetics circle around...
                if(cur_level > this.PulseMaxLevel / 2) off = -off;

                hsl.L += off * this.PulseColorAdj;

            } else if(this.effectType == EffectType.LightenOnly) {
                float off = (float) cur_level / (float) this.PulseMaxLevel;
                // The factor is (1 + level/max) * adjustment: with 0.75 it is 0.75 at level 0 and
                // 1.5 at level 9, so L can drop as well as rise.
                hsl.L *= (1f + off) * this.PulseColorAdj;
            }
            // The new color is written to the live property, and the target is refreshed so the
            // change is drawn.
            pprop.SetPropValue(RGBHSL.HSL_to_RGB(hsl));
            pprop.Refresh();
        }

        #endregion
    }
}
