/*
 * Renders the job's metadata filter rules as a readable English description in a rich text box,
 * and lets the user jump from that text back to the grid. pgMdFilter_gen_text reads the job's Mode
 * and sorts each MetaDataFilter in metaFilters into a list by filter kind. It groups each list by
 * object type and expression flag, then writes text through the add-text helpers, picking random
 * synonyms for phrases; gen_text_for_item writes every kind except NAME. Each rule value is
 * appended as a link whose position is stored in pgMdFilter_links, which the mouse handlers search
 * to change the cursor and, on a click, to select the matching row and fill the edit controls.
 * pgMdFilter_pick merges objects chosen in ObjectsPicker into new or existing rules, then
 * regenerates the XML, statuses, text and grid. The styles must be built by pgMdFilter_init_styles
 * before any text helper runs, which gen_text does first.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Text;
using ZenriLia;

namespace BelviRo
{
    internal partial class JobCreationForm : Form
    {
        /// <summary>
        /// Shortens object-list cells in the grid: newlines become spaces, and a value longer than
        /// pgMdFilter_MaxDGVCellLength is cut so that, with the trailing "...", it is exactly that
        /// length. With a limit of 10, "A,B,C,D,E,F" (11 characters) becomes "A,B,C,D" plus "...",
        /// which is 10 characters. Other columns are left as they are. The cell value must be
        /// non-null, because ToString is called on it.
        /// </summary>
        private void pgMdFilter_DgvCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            bool is_obj_list = this.dgvMdFilter.Columns[e.ColumnIndex].Name == "dgvMdFilter_ObjList";
            if (is_obj_list)
            {
                string s = e.Value.ToString().Replace('\n', ' ');
                if (s.Length > pgMdFilter_MaxDGVCellLength)
                {
                    e.Value = s.Substring(0, pgMdFilter_MaxDGVCellLength - 3) + "...";
                }
            }
        }

        /// <summary>
        /// Builds the three text styles once, from the box's current font and colour; later calls
        /// do nothing because rtbMdFilterStyleNormal is then set. Error text keeps the normal font
        /// in red, and links are underlined in blue.
        /// </summary>
        private void pgMdFilter_init_styles()
        {
            if (this.rtbMdFilterStyleNormal == null)
            {
                Font normal_font = this.rtbMdFilter.Font;
                Font bold_font = new Font(this.rtbMdFilter.Font, FontStyle.Bold);
                Font underline_font = new Font(this.rtbMdFilter.Font, FontStyle.Underline);
                                
                this.rtbMdFilterStyleNormal = new MdFilterStyle(normal_font, this.rtbMdFilter.ForeColor);
                this.rtbMdFilterStyleError = new MdFilterStyle(normal_font, Color.Red);
                this.rtbMdFilterStyleLink = new MdFilterStyle(underline_font, Color.Blue);
            }
        }
        /// <summary>
        /// Appends text at the end in the given style. The caret moves to the end first, so
        /// SelectionColor and SelectionFont apply to the inserted text. It moves to the end again
        /// afterwards, so the next text starts after it.
        /// </summary>
        private void pgMdFilter_add_text(MdFilterStyle style, string txt)
        {
            rtbMdFilter.Select(rtbMdFilter.TextLength, 0);
            rtbMdFilter.SelectionColor = style.color;
            rtbMdFilter.SelectionFont = style.font;
            rtbMdFilter.AppendText(txt);
            rtbMdFilter.Select(rtbMdFilter.TextLength, 0);
        }
        /// <summary>
        /// The text goes through string.Format, so callers that want literal braces must double
        /// them, as the "{{" and "}}" used around list values do.
        /// </summary>
        private void pgMdFilter_AddErr(string txt, params object[] prm)
        {
            pgMdFilter_add_text(this.rtbMdFilterStyleError, string.Format(txt, prm));
        }
        private void pgMdFilter_AddTxt(string txt, params object[] prm)
        {
            pgMdFilter_add_text(this.rtbMdFilterStyleNormal, string.Format(txt, prm));
        }
        /// <summary>
        /// The start offset is taken before appending, so the stored LinkVal covers exactly the
        /// characters of s; LinkVal.Find later hit-tests mouse events against these offsets.
        /// </summary>
        private void pgMdFilter_AddLnk(MdFilterObject tag, string txt, params object[] prm)
        {
            int beg = rtbMdFilter.TextLength;
            string s = string.Format(txt, prm);
            pgMdFilter_add_text(this.rtbMdFilterStyleLink, s);
            this.pgMdFilter_links.Add(new LinkVal(tag, beg, s));
        }
        
        /// <summary>
        /// Text and link list are cleared together; if only the text were cleared, old offsets
        /// would point into new, unrelated text.
        /// </summary>
        private void rtbMdFilterClear()
        {
            this.rtbMdFilter.Clear();
            this.pgMdFilter_links.Clear();
        }
        private void pgMdFilter_rtb_mouse_leave()
        {
            this.rtbMdFilter.Cursor = Cursors.IBeam;
        }
        /// <summary>
        /// Shows a hand cursor only while the pointer is over a recorded link, and the text beam
        /// otherwise.
        /// </summary>
        private void pgMdFilter_rtb_mouse_move(MouseEventArgs e)
        {
            LinkVal link = LinkVal.Find(this.rtbMdFilter, this.pgMdFilter_links, e);
            rtbMdFilter.Cursor = link == null ? Cursors.IBeam : Cursors.Hand;
        }
        /// <summary>
        /// On a click over a link, searches the bound grid rows for the first one whose filter name
        /// starts with the link's flt and whose object type and object list equal the link's typ
        /// and val. The prefix test lets a kind such as NAME match a stored name such as NAME_LIST.
        /// That row then fills the name combo, the object text and the type combo, with
        /// "&lt;all&gt;" shown for a null type.
        /// </summary>
        private void pgMdFilter_rtb_mouse_down(MouseEventArgs e)
        {
            LinkVal link = LinkVal.Find(this.rtbMdFilter, this.pgMdFilter_links, e);
            if (link == null)
                return;


            MdFilterObject ms = link.tag;
            if (ms == null)
            {
                MessageBox.Show("Click on unknown link " + link.text, "Internal error");
            }

            // After the break, i holds the matched row index; if no row matches, i ends at Count
            // and the null check below returns before i is used.
            MetaDataFilter mdf = null;
            int i = -1;
            for (i = 0; i < bsMetaFilters.Count; i++)
            {
                MetaDataFilter mf = (MetaDataFilter) bsMetaFilters[i];
                if (mf.FilterName.StartsWith(ms.flt) && ms.typ == mf.ObjType && ms.val == mf.ObjList)
                {
                    mdf = mf;
                    break;
                }
            }

            if (mdf == null)
            {
                MessageBox.Show("MetadataFilter " + link.text + " does not correspond to any grid row", "Internal error");
                return;
            }
            
            this.cbxMdFilter_Names.SelectedValue = mdf.FilterName;
            this.edtMdFilter_Objects.Text = mdf.ObjList;
            this.cbxMdFilter_ObjTypes.Text = mdf.ObjType == null ? "<all>" : mdf.ObjType;
            
            if (i >= 0 && i < bsMetaFilters.Count)
            {
                // Setting Position makes the matched row the grid's current row.
                this.bsMetaFilters.Position = i; // Скроллим в гриде, если строка вне видимости
            }
        }

        /// <summary>
        /// Sorts the list in place with MdFilterObject.Compare, then splits it into runs of
        /// adjacent items that share typ and expr; an empty list gives null, which callers use to
        /// skip that kind. Starting typcur at "?" forces a new group for the first item, even when
        /// its typ is null. For example, sorted items (TABLE,false), (TABLE,false), (VIEW,true)
        /// give two groups of 2 and 1. Items with equal typ and expr share a group only if Compare
        /// places them next to each other.
        /// </summary>
        private List<List<MdFilterObject>> pgMdFilter_arrange2groups(List<MdFilterObject> list)
        {
            if (list.Count == 0)
                return null;

            List<List<MdFilterObject>> lst2 = new List<List<MdFilterObject>>();
            list.Sort(MdFilterObject.Compare);

            List<MdFilterObject> lstcur = null;
            string typcur = "?";
            bool exprcur = false;
            foreach (MdFilterObject o in list)
            {
                if (o.typ != typcur || o.expr != exprcur)
                {
                    lstcur = new List<MdFilterObject>();
                    lst2.Add(lstcur);
                    typcur = o.typ;
                    exprcur = o.expr;
                }
                lstcur.Add(o);
            }

            return lst2;
        }

        /// <summary>
        /// Rebuilds the whole description. It clears the box and, when the job's Mode node is
        /// missing or empty, writes an error and stops. Otherwise it sorts the filters by kind,
        /// writes the NAME rules itself and hands each further non-empty kind to gen_text_for_item
        /// in a fixed order: excluded names, schema, tablespace, include, exclude. Phrases are
        /// random picks among synonyms, so the wording can change between runs while the listed
        /// rules stay the same.
        /// </summary>
        private void pgMdFilter_gen_text()
        {
            pgMdFilter_init_styles();

            XmlNode node = jobelm.SelectSingleNode("Mode");
            // An empty Mode text counts the same as a missing node; beyond this null test, the
            // value is not used below.
            string mode = node == null || string.IsNullOrEmpty(node.InnerText) ? null : node.InnerText;

            this.rtbMdFilterClear();

            if (mode == null)
            {
                pgMdFilter_AddErr("Mode is not selected");
                return;
            }

            List<MdFilterObject> lstNAME = new List<MdFilterObject>(); // поведение "в этих типах искать вот такие имена"
            List<MdFilterObject> lstXNAMES = new List<MdFilterObject>(); // поведение "в этих типах исключить вот такие имена"
            List<MdFilterObject> lstSCHEMA = new List<MdFilterObject>(); // ограничение на схему
            List<MdFilterObject> lstTABLESPACE = new List<MdFilterObject>(); // ограничение на табличное пространство
            List<MdFilterObject> lstINCLUDE = new List<MdFilterObject>(); // поведение "в этих типах отбирать объекты"
            List<MdFilterObject> lstEXCLUDE = new List<MdFilterObject>(); // поведение "в этих типах исключать объекты"

            foreach (MetaDataFilter f in this.metaFilters)
            {
                // The loop runs before any rule text is written, so an error here leaves only the
                // error message in the box.
                MdFilterObject s = new MdFilterObject(f);
                if (s.flt == null || s.val == null) // все значения прошли проверку при создании, если это все же NULL - то баг
                {
                    pgMdFilter_AddErr("Internal error: MetadataFilter name or value is empty: name '" + s.flt + "', val='" + s.val + "'");
                    return;
                }
                switch (s.flt)
                {
                    case "NAME": lstNAME.Add(s); break;
                    case "EXCLUDE_NAME": lstXNAMES.Add(s); break;
                    case "SCHEMA": lstSCHEMA.Add(s); break;
                    case "TABLESPACE": lstTABLESPACE.Add(s); break;
                    case "INCLUDE_PATH": lstINCLUDE.Add(s); break;
                    case "EXCLUDE_PATH": lstEXCLUDE.Add(s); break;
                    default:
                        pgMdFilter_AddErr("Internal error: unknown MetadataFilter name starting with '" + s.flt + "'");
                        return;
                }
            }
            // Each call returns null for an empty kind, and the sections below appear only for
            // non-null results.
            List<List<MdFilterObject>> lst2NAMES = pgMdFilter_arrange2groups(lstNAME);
            List<List<MdFilterObject>> lst2XNAMES = pgMdFilter_arrange2groups(lstXNAMES);
            List<List<MdFilterObject>> lst2SCHEMA = pgMdFilter_arrange2groups(lstSCHEMA);
            List<List<MdFilterObject>> lst2TABLESPACE = pgMdFilter_arrange2groups(lstTABLESPACE);
            List<List<MdFilterObject>> lst2INCLUDE = pgMdFilter_arrange2groups(lstINCLUDE);
            List<List<MdFilterObject>> lst2EXCLUDE = pgMdFilter_arrange2groups(lstEXCLUDE);

            // Every pick below uses r.Next(0, Length), which returns 0 to Length-1, so each index
            // is within its array.
            Random r = new Random();

            string[] arr_all = new string[] { "any", "any suitable", "any applicable" };

            string[] arr_expr = new string[] { "conforms to expression", "satisfies expression", "is", "conforms to condition", "satisfies condition" };

            string[] arr_list = new string[] { "belongs to", "is listed in", "is one of", "is found in list" };
            string[] arr_val = new string[] { "is", "equals to", "is equal to" };

            string[] arr_objs_singular = new string[] { "these objects are", "they are", "the objects are" };
            string[] arr_name_any = new string[] { "while their name", "and their name" };
            
            // Chooses between one bulleted line per rule and one running sentence per kind.
            bool itemized = this.cbxMdFilter_ItemizedOutput.Checked;

            // Tells gen_text_for_item whether an earlier section already wrote text, so it opens
            // with a follow-on phrase instead of "Process ...".
            bool continuing = false; // предыдущее выражение уже идет

            // NAMES
            if (lst2NAMES != null)
            {
                pgMdFilter_AddTxt("Process objects");
                if (itemized)
                {
                    pgMdFilter_AddTxt(" whose name and type conforms to ALL rules below:");
                    foreach (List<MdFilterObject> lst in lst2NAMES)
                    {
                        foreach (MdFilterObject e in lst)
                        {
                            int beg = rtbMdFilter.TextLength;
                            // A null typ means any type and is shown with a random "any" synonym.
                            // The verb then depends on the item: expressions take an expression
                            // phrase, a value containing a comma takes a list phrase, and anything
                            // else takes an equality phrase.
                            pgMdFilter_AddTxt("\nType is {0} and name ", e.typ ?? arr_all[r.Next(0, arr_all.Length)]);
                            if (e.expr)
                            {
                                pgMdFilter_AddTxt("{0} ", arr_expr[r.Next(0, arr_expr.Length)]);

                            }
                            else if (multi_item(e.val))
                            {
                                pgMdFilter_AddTxt("{0} ", arr_list[r.Next(0, arr_list.Length)]);
                            }
                            else
                            {
                                pgMdFilter_AddTxt("{0} ", arr_val[r.Next(0, arr_val.Length)]);
                            }
                            pgMdFilter_AddLnk(e, "{0}", e.val);

                            rtbMdFilter.Select(beg + 1, rtbMdFilter.TextLength - beg);
                            // Turns the paragraph at the end of the text, which is this item's
                            // line, into a bulleted, indented list entry; the caret is then put
                            // back at the end.
                            set_paragraph_style_list();
                            rtbMdFilter.Select(rtbMdFilter.TextLength, 0);
                        }
                    }
                }
                else
                {
                    // Writes one sentence. For each group k it adds a type clause and a name
                    // connector: "whose name" for the first group, "and their name" for the
                    // second, a random one after that. A single verb phrase follows, chosen from
                    // the group's first item, and then the values.
                    for (int k = 0; k < lst2NAMES.Count; k++)
                    {
                        List<MdFilterObject> lst = lst2NAMES[k];

                        if (lst[0].typ == null)
                        {
                            pgMdFilter_AddTxt(" of {0} type", arr_all[r.Next(0, arr_all.Length)]);
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" of type {0}", lst[0].typ);
                        }

                        if (k == 0)
                        {
                            pgMdFilter_AddTxt(" whose name");
                        }
                        else if (k == 1)
                        {
                            pgMdFilter_AddTxt(" and their name");
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" {0}", arr_name_any[r.Next(0, arr_name_any.Length)]);
                        }

                        if (lst[0].expr)
                        {
                            pgMdFilter_AddTxt(" {0}", arr_expr[r.Next(0, arr_expr.Length)]);
                        }
                        else if (multi_item(lst[0].val))
                        {
                            string s = arr_list[r.Next(0, arr_list.Length)];
                            // "is found in list" becomes "is found in lists" when the group holds
                            // more than one value; no other phrase ends in " list".
                            if (s.EndsWith(" list") && lst.Count > 1)
                            {
                                s += 's';
                            }
                            pgMdFilter_AddTxt(" {0}", s);
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" {0}", arr_val[r.Next(0, arr_val.Length)]);
                        }

                        // Joins values as "a, b and c": the last value after the first gets "
                        // and", the others get ",". A value containing a comma is wrapped in
                        // braces, so values X, "Y,Z" and W give " X, {Y,Z} and W".
                        for (int e = 0; e < lst.Count; e++)
                        {
                            if (e > 0 && e == lst.Count - 1)
                            {
                                pgMdFilter_AddTxt(" and");
                            }
                            else if (e > 0)
                            {
                                pgMdFilter_AddTxt(",");
                            }
                            bool multi = multi_item(lst[e].val);
                            pgMdFilter_AddTxt(" ");
                            if (multi)
                            {
                                pgMdFilter_AddTxt("{{");
                            }
                            pgMdFilter_AddLnk(lst[e], "{0}", lst[e].val);
                            if (multi)
                            {
                                pgMdFilter_AddTxt("}}");
                            }
                        }
                        // Groups are joined with " AND " and a random "objects are" subject,
                        // followed by the next group's type clause.
                        if (k < lst2NAMES.Count - 1)
                        {
                            pgMdFilter_AddTxt(" AND {0}", arr_objs_singular[r.Next(0, arr_objs_singular.Length)]);
                        }
                    }
                }
                // The period closes the NAMES text; setting continuing makes every later section a
                // follow-on.
                pgMdFilter_AddTxt(".");
                continuing = true;
            }

            // XNAMES
            if (lst2XNAMES != null)
            {
                gen_text_for_item(lst2XNAMES, itemized, continuing, "xnames");
                continuing = true;
            }

            // SCHEMA
            if (lst2SCHEMA != null)
            {
                gen_text_for_item(lst2SCHEMA, itemized, continuing, "schema");
                continuing = true;
            }

            // TABLESPACE
            if (lst2TABLESPACE != null)
            {
                gen_text_for_item(lst2TABLESPACE, itemized, continuing, "tablespace");
                continuing = true;
            }

            // INCLUDE
            if (lst2INCLUDE != null)
            {
                gen_text_for_item(lst2INCLUDE, itemized, continuing, "include");
                continuing = true;
            }

            // EXCLUDE
            if (lst2EXCLUDE != null)
            {
                gen_text_for_item(lst2EXCLUDE, itemized, continuing, "exclude");
                continuing = true;
            }
        }
        /// <summary>
        /// Applies a bullet and indents to the paragraph at the end of the text. The hanging indent
        /// is 4 pixels more than the indent, so 8 becomes 12.
        /// </summary>
        private void set_paragraph_style_list()
        {
            rtbMdFilter.Select(rtbMdFilter.TextLength, 0);
            rtbMdFilter.SelectionBullet = true;
            rtbMdFilter.SelectionIndent = 8;
            rtbMdFilter.SelectionHangingIndent = rtbMdFilter.SelectionIndent + 4;
            rtbMdFilter.SelectionRightIndent = 5;
        }
        /// <summary>
        /// Resets the paragraph at the end to no bullet and no indent, so a section heading is not
        /// drawn as a list item.
        /// </summary>
        private void set_paragraph_style_default()
        {
            rtbMdFilter.Select(rtbMdFilter.TextLength, 0);
            rtbMdFilter.SelectionBullet = false;
            rtbMdFilter.SelectionIndent = 0;
            rtbMdFilter.SelectionHangingIndent = rtbMdFilter.SelectionIndent;
            rtbMdFilter.SelectionRightIndent = 5;
        }
        /// <summary>
        /// A value counts as a list when it contains a comma: "A,B" is a list and "A" a single
        /// value. The argument must be non-null.
        /// </summary>
        private bool multi_item(string str)
        {
            return str.Contains(",");
        }
        /// <summary>
        /// Writes one section for a non-NAME kind, with keyword choosing the heading and wording.
        /// For "include" and "exclude" the rule is about types: itemized lines start "Type ", and
        /// the sentence form uses "whose type" with plural verbs instead of a type clause and
        /// "whose &lt;keyword&gt; name". Both forms end with a period.
        /// </summary>
        private void gen_text_for_item(List<List<MdFilterObject>> lst2, bool itemized, bool continuing, string keyword)
        {
            Random r = new Random();

            string[] arr_all = new string[] { "any", "any suitable", "any applicable" };

            string[] arr_expr = new string[] { "conforms to expression", "satisfies expression", "is", "conforms to condition", "satisfies condition" };
            string[] arr_expr_plur = new string[] { "conform to expression", "satisfy expression", "are", "conform to condition", "satisfy condition" };

            string[] arr_list = new string[] { "belongs to", "is listed in", "is one of", "is found in list" };
            string[] arr_val = new string[] { "is", "equals to", "is equal to" };

            string[] arr_objs_singular = new string[] { "these objects are", "they are", "the objects are" };
            string[] arr_types_plural = new string[] { "these types", "they", "the types" };

            string[] arr_all_opt = new string[] { "of any type", "of any existing type", "of any Oracle type" };
            string[] arr_noallowed_opt = new string[] { "regardless of their type", "no matter what type they are", "no matter what their type is" };

            bool xnames = keyword == "include" || keyword == "exclude"; // in this case they are not really xnames - but the code is the same ;)

            // Itemized form: starts a new paragraph in the default style and writes a heading,
            // which depends on whether this is the first section. Then it writes one bulleted line
            // per rule, choosing the verb as for the NAME items.
            if (itemized)
            {
                if (continuing)
                {
                    pgMdFilter_AddTxt("\n");
                }
                set_paragraph_style_default();
                if (!continuing)
                {
                    if (keyword == "xnames")
                    {
                        pgMdFilter_AddTxt("Process objects of selected types excluding the ones whose name:");
                    }
                    else
                    {
                        // For a first section this gives, for example, "Process all objects of
                        // selected types residing in schemas:".
                        pgMdFilter_AddTxt("Process all objects of selected types residing in {0}s:", keyword);
                    }
                }
                else
                {
                    if (keyword == "xnames")
                    {
                        pgMdFilter_AddTxt("\nExclude objects named such as:");
                    }
                    else if (keyword == "schema")
                    {
                        pgMdFilter_AddTxt("\nThe objects must belong to schemas:");
                    }
                    else if (keyword == "tablespace")
                    {
                        pgMdFilter_AddTxt("\nThe objects must belong to tablespaces:");
                    }
                    else if (keyword == "include")
                    {
                        pgMdFilter_AddTxt("\nOnly include objects of types:");
                    }
                    else if (keyword == "exclude")
                    {
                        pgMdFilter_AddTxt("\nExclude objects of types:");
                    }
                    else
                    {
                        pgMdFilter_AddTxt("\nObjects must conform to restrictions below:");
                    }
                }
                for (int k = 0; k < lst2.Count; k++)
                {
                    List<MdFilterObject> lst = lst2[k];
                    for (int e = 0; e < lst.Count; e++)
                    {
                        if (xnames)
                        {
                            pgMdFilter_AddTxt("\nType ");
                        }
                        else if (keyword == "xnames")
                        {
                            pgMdFilter_AddTxt("\nType is {0} and name ", lst[e].typ ?? arr_all[r.Next(0, arr_all.Length)]);
                        }
                        else
                        {
                            // For schema and tablespace the keyword goes into the line, e.g. "Type
                            // is TABLE and schema name ", followed by the verb phrase and the
                            // value link.
                            pgMdFilter_AddTxt("\nType is {0} and {1} name ", lst[e].typ ?? arr_all[r.Next(0, arr_all.Length)], keyword);
                        }

                        // Here the list style is set right after the line's first text and before
                        // the verb and link; these are appended to the same paragraph.
                        set_paragraph_style_list();

                        if (lst[e].expr)
                        {
                            pgMdFilter_AddTxt("{0} ", arr_expr[r.Next(0, arr_expr.Length)]);

                        }
                        else if (multi_item(lst[e].val))
                        {
                            pgMdFilter_AddTxt("{0} ", arr_list[r.Next(0, arr_list.Length)]);
                        }
                        else
                        {
                            pgMdFilter_AddTxt("{0} ", arr_val[r.Next(0, arr_val.Length)]);
                        }
                        pgMdFilter_AddLnk(lst[e], "{0}", lst[e].val);
                    }
                }
            }
            else
            {
                // Sentence form: a first section opens with "Process all objects", or with "...
                // except ones" for exclusions, while a later one opens with its own restriction
                // phrase. The groups then follow with the same value joining as the NAME sentence.
                if (!continuing)
                {
                    pgMdFilter_AddTxt(keyword == "xnames" || keyword == "exclude" ? "Process all objects except ones" : "Process all objects");
                }
                else
                {
                    if (keyword == "xnames")
                    {
                        pgMdFilter_AddTxt(" Exclude objects");
                    }
                    else if (keyword == "schema")
                    {
                        pgMdFilter_AddTxt(" Only consider objects");
                    }
                    else if (keyword == "tablespace")
                    {
                        pgMdFilter_AddTxt(" Limit objects to ones");
                    }
                    else if (keyword == "include")
                    {
                        pgMdFilter_AddTxt(" Include only objects");
                    }
                    else if (keyword == "exclude")
                    {
                        pgMdFilter_AddTxt(" Exclude objects");
                    }
                    else
                    {
                        pgMdFilter_AddTxt(" Restrict selection to objects");
                    }
                }
                for (int k = 0; k < lst2.Count; k++)
                {
                    List<MdFilterObject> lst = lst2[k];

                    // Records which "of any type" phrase was picked for a group with no type; -1
                    // means the group names a type.
                    int opt_all = -1;

                    if (xnames)
                    {
                        if (k == 0)
                        {
                            pgMdFilter_AddTxt(" whose type", keyword);
                        }
                    }
                    else
                    {
                        if (lst[0].typ == null)
                        {
                            opt_all = r.Next(0, arr_all_opt.Length);
                            if (opt_all < arr_all_opt.Length)
                            {
                                pgMdFilter_AddTxt(" {0}", arr_all_opt[opt_all]);
                            }
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" of type {0}", lst[0].typ);
                        }

                        if (k == 0)
                        {
                            // For "schema" this writes " whose schema name", and for "xnames" just
                            // " whose name".
                            pgMdFilter_AddTxt(" whose {0}name", keyword == "xnames" ? string.Empty : keyword + ' ');
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" and their {0}name", keyword == "xnames" ? string.Empty : keyword + ' ');
                        }
                    }
                    if (lst[0].expr)
                    {
                        // Type rules use the plural expression phrases. With more than one value,
                        // any phrase except "is" or "are" gets an "s", so "satisfy condition"
                        // becomes "satisfy conditions".
                        string expr_phrase = xnames ? arr_expr_plur[r.Next(0, arr_expr_plur.Length)] : arr_expr[r.Next(0, arr_expr.Length)];
                        pgMdFilter_AddTxt(" {0}", expr_phrase);
                        if (lst.Count > 1 && expr_phrase != "is" && expr_phrase != "are")
                        {
                            pgMdFilter_AddTxt("s");
                        }

                    }
                    else if (multi_item(lst[0].val))
                    {
                        string s = arr_list[r.Next(0, arr_list.Length)];
                        if (s.EndsWith(" list") && lst.Count > 1)
                        {
                            s += 's';
                        }
                        pgMdFilter_AddTxt(" {0}", s);
                    }
                    else
                    {
                        pgMdFilter_AddTxt(" {0}", arr_val[r.Next(0, arr_val.Length)]);
                    }

                    for (int e = 0; e < lst.Count; e++)
                    {
                        if (e > 0 && e == lst.Count - 1)
                        {
                            pgMdFilter_AddTxt(" and");
                        }
                        else if (e > 0)
                        {
                            pgMdFilter_AddTxt(",");
                        }
                        bool multi = multi_item(lst[e].val);
                        pgMdFilter_AddTxt(" ");
                        if (multi)
                        {
                            pgMdFilter_AddTxt("{{");
                        }
                        pgMdFilter_AddLnk(lst[e], "{0}", lst[e].val);
                        if (multi)
                        {
                            pgMdFilter_AddTxt("}}");
                        }
                    }
                    if (!xnames && opt_all >= arr_all_opt.Length)
                    {
                        pgMdFilter_AddTxt(" {0}", arr_noallowed_opt[opt_all - arr_all_opt.Length]);
                    }
                    // Groups are joined with " AND " and a plural "types" subject for type rules,
                    // or an "objects are" subject otherwise.
                    if (k < lst2.Count - 1)
                    {
                        if (xnames)
                        {
                            pgMdFilter_AddTxt(" AND {0}", arr_types_plural[r.Next(0, arr_types_plural.Length)]);
                        }
                        else
                        {
                            pgMdFilter_AddTxt(" AND {0}", arr_objs_singular[r.Next(0, arr_objs_singular.Length)]);
                        }
                    }
                }
            }
            pgMdFilter_AddTxt(".");
        }

        /// <summary>
        /// Merges the picker's selection into metaFilters. With a connection the picker dialog is
        /// shown, and anything but OK stops; without one, the picker's current list is used as it
        /// is. Each list-view group maps by name to a filter kind. A kind with no rule yet gets a
        /// new rule listing the group's items, while an existing rule gets the missing items added
        /// through Tokenizer. Items flagged Excluded in a name group are merged into an
        /// EXCLUDE_NAME_LIST rule for the same type. Only if something changed are the XML,
        /// statuses, text, grid and input controls refreshed.
        /// </summary>
        private void pgMdFilter_pick()
        {
            if (conn != null)
            {
                if (ObjectsPicker.Show(database, conn) != DialogResult.OK)
                    return;
            }

            // An empty selection leaves every rule unchanged.
            if (ObjectsPicker.lvObjs.Items.Count == 0)
                return;

            StringBuilder sb = new StringBuilder();
            
            // Collects one group's excluded names; keyed by name, a repeated name is stored once
            // and the keys are read back in sorted order.
            SortedList<string, object> xnames = new SortedList<string, object>();

            bool done = false;

            foreach (ListViewGroup grp in ObjectsPicker.lvObjs.Groups)
            {
                // Schema, Tablespace, Included types and Excluded types map to their own list
                // kinds; any other group name is an object type and gives NAME_LIST.
                string resulting_typ = grp.Name == "Schema" ? "SCHEMA_LIST" : (grp.Name == "Tablespace" ? "TABLESPACE_LIST" : (grp.Name == "Included types" ? "INCLUDE_PATH_LIST" : (grp.Name == "Excluded types" ? "EXCLUDE_PATH_LIST" : "NAME_LIST")));

                string objtyp_dp = null; // запросный тип для этой группы напр. "TABLE_PARTITION" - а null для INCLUDE_PATH_LIST EXCLUDE_PATH_LIST NAME_LIST

                xnames.Clear();

                if (resulting_typ == "NAME_LIST")
                {
                    // TABLE PARTITION groups are handled by pgMdFilter_add_partitions and counted
                    // as a change. For other object types, map_db2dp gives the filter's type, and
                    // an empty result skips the group.
                    if (grp.Name == "TABLE PARTITION")
                    {
                        pgMdFilter_add_partitions(grp);
                        done = true;
                        continue;
                    }
                    objtyp_dp = ObjectsPickerForm.map_db2dp(grp.Name);
                    if (objtyp_dp == string.Empty) continue; // если такого типа нет в списке классов и даже если он был не выбран, лезть не стоит
                }

                // i is used as an index into metaFilters for a rule of this kind and type; -1
                // means there is no such rule yet.
                int i = cbxMdFilter_objType_get_used(resulting_typ, objtyp_dp);

                if (i == -1)
                {
                    /* правила еще нет - такого objtyp_dp еще небыло в этом типе фильтра! */
                    sb.Remove(0, sb.Length);
                    // Builds a list in which each identifier is prefixed with ", ". Included and
                    // excluded types are mapped through map_db2dp, other items use their second
                    // column quoted by Global.QuoteOraName, and empty identifiers are skipped. For
                    // A and B, sb holds ", A, B", and ToString(2, Length - 2) gives "A, B".
                    foreach (ListViewItem itm in grp.Items)
                    {
                        ObjectsPickerForm.Cargo c = null;
                        TreeGridNode n = itm.Tag as TreeGridNode;
                        if (n != null)
                        {
                            c = n.Tag as ObjectsPickerForm.Cargo;
                        }

                        string objiden = null;

                        if (grp.Name == "Included types" || grp.Name == "Excluded types")
                        {
                            objiden = ObjectsPickerForm.map_db2dp(itm.Text);
                        }
                        else if (itm.SubItems.Count > 1)
                        {
                            objiden = Global.QuoteOraName(itm.SubItems[1].Text);
                        }

                        if (!string.IsNullOrEmpty(objiden))
                        {
                            if (c != null && c.Excluded && resulting_typ == "NAME_LIST")
                            {
                                // значит foo, которая получит NAME_LIST, должна быть NAME_LIST, XNAMES, причем NAMES=* - тогда будет
                                // правило NAMES = (NAME EXCEPT val)
                                xnames[objiden] = null;
                            }
                            else
                            {
                                sb.Append(", ");
                                sb.Append(objiden);
                            }
                        }
                    }

                    // A length above 2 means at least one identifier was added; otherwise no rule
                    // is created.
                    if (sb.Length > 2)
                    {
                        metaFilters.Add(new MetaDataFilter(resulting_typ, sb.ToString( 2, sb.Length - 2), objtyp_dp));
                        done = true;
                    }
                }
                else
                {
                    /* уже есть такое правило */

                    /* прочитать из этого правила объекты */
                    this.MdFilter_Tokens.Clear();
                    // Splits the existing rule's list into MdFilter_Tokens; a result above 0 is
                    // reported as a failure, and the whole group is skipped, including its
                    // exclusions.
                    if (Tokenizer.Tokenize(metaFilters[i].ObjList, this.MdFilter_Tokens) > 0)
                    {
                        string err_msg = string.Format("Can't tokenize value of {0}/{1}", resulting_typ, objtyp_dp ?? "<all>");
                        MessageBox.Show(err_msg, "Internal error");
                        continue;
                    }

                    /* добавить в них объекты из списка */
                    bool added = false;
                    foreach (ListViewItem itm in grp.Items)
                    {
                        ObjectsPickerForm.Cargo c = null;
                        TreeGridNode n = itm.Tag as TreeGridNode;
                        if (n != null)
                        {
                            c = n.Tag as ObjectsPickerForm.Cargo;
                        }

                        string objiden = null;

                        if (grp.Name == "Included types" || grp.Name == "Excluded types")
                        {
                            objiden = ObjectsPickerForm.map_db2dp(itm.Text);
                        }
                        else if (itm.SubItems.Count > 1)
                        {
                            objiden = Global.QuoteOraName(itm.SubItems[1].Text);
                        }

                        // Only identifiers not already in the token list are added, so picking an
                        // object twice leaves the rule unchanged.
                        if (!string.IsNullOrEmpty(objiden) && !string.IsNullOrEmpty(objiden))
                        {
                            if (c != null && c.Excluded && resulting_typ == "NAME_LIST")
                            {
                                // значит foo, которая получит NAME_LIST, должна быть NAME_LIST, XNAMES, причем NAMES=* - тогда будет
                                // правило NAMES = (NAME EXCEPT val)
                                xnames[objiden] = null;
                            }
                            else if (!this.MdFilter_Tokens.ContainsKey(objiden))
                            {
                                this.MdFilter_Tokens.Add(objiden, null);
                                added = true; // Сделать с флагом - ибо может не быть ни одного объекта для добавления
                            }

                        }
                    }
                    if (added) // Сделать с флагом - ибо может не быть ни одного объекта для добавления
                    {
                        /* собрать из списка обратно в строку-список; ObjectList в строке соответствующего ограничения */
                        metaFilters[i].ObjList = Tokenizer.ObjListAsString(this.MdFilter_Tokens);
                        done = true;
                    }
                }

                // Excluded names go to an EXCLUDE_NAME_LIST rule of the same type. The tokens of
                // an existing rule are loaded first, and the new names are merged in.
                if (xnames.Count > 0)
                {
                    resulting_typ = "EXCLUDE_NAME_LIST";
                    /* внести Исключения по имени */
                    this.MdFilter_Tokens.Clear();
                    i = cbxMdFilter_objType_get_used(resulting_typ, objtyp_dp);
                    if (i >= 0 && Tokenizer.Tokenize(metaFilters[i].ObjList, this.MdFilter_Tokens) > 0)
                    {
                        string err_msg = string.Format("Can't tokenize value of {0}/{1}", resulting_typ, objtyp_dp ?? "<all>");
                        MessageBox.Show(err_msg, "Internal error");
                        continue;
                    }

                    // The count taken before merging shows whether any name was new; if every name
                    // was already listed, nothing is written and no empty rule is added.
                    int original_tokens = this.MdFilter_Tokens.Count;
                    foreach (string name in xnames.Keys)
                    {
                        if (!this.MdFilter_Tokens.ContainsKey(name))
                        {
                            this.MdFilter_Tokens.Add(name, null);
                        }
                    }

                    if (original_tokens != this.MdFilter_Tokens.Count)
                    {
                        /* собрать из списка обратно в строку-список; ObjectList в строке соответствующего ограничения */
                        if (i == -1)
                        {
                            // A new rule is created with an empty list and then filled from the
                            // tokens on the next line.
                            metaFilters.Add(new MetaDataFilter(resulting_typ, string.Empty, objtyp_dp));
                            i = metaFilters.Count - 1;
                        }
                        metaFilters[i].ObjList = Tokenizer.ObjListAsString(this.MdFilter_Tokens);
                        done = true;
                    }

                    xnames.Clear(); // очистить
                }
            }

            // MdFilter_Tokens is a shared buffer, so it is emptied after use.
            this.MdFilter_Tokens.Clear();
            // Runs only when some rule was added or changed: the XML is regenerated from
            // metaFilters, then statuses, text, grid and input controls are refreshed in this
            // order.
            if (done)
            {
                pgMdFilter_generate_xml();
                this.EvaluateAllStatuses();
                pgMdFilter_gen_text();
                this.dgvMdFilter.Refresh();
                this.pgMdFilter_set_input_controls();
            }
        }
    }
}
