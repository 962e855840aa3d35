/*
 * Sets up the schema export and import wizard pages, tooltips and form properties, then resumes
 * layout on the form's containers.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Devart.Data.Oracle;
using AlderThings;
using ZenriLia;

namespace BelviRo
{
  internal partial class JobCreationForm : Form
  {
    /// <summary>
    /// The form's own ResumeLayout call comes last, after its containers have resumed.
    /// </summary>
    private void InitializeComponentPart6()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCreationForm));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      this.pgWzExpSchemas.Controls.Add(this.groupBox13);
      this.pgWzExpSchemas.Controls.Add(this.groupBox10);
      this.pgWzExpSchemas.Controls.Add(this.groupBox11);
      this.pgWzExpSchemas.Controls.Add(this.groupBox12);
      // 
      // pgWzExpSchemas
      // 
      this.pgWzExpSchemas.Location = new System.Drawing.Point(4, 23);
      this.pgWzExpSchemas.Name = "pgWzExpSchemas";
      this.pgWzExpSchemas.Padding = new System.Windows.Forms.Padding(3);
      this.pgWzExpSchemas.Size = new System.Drawing.Size(588, 439);
      this.pgWzExpSchemas.TabIndex = 16;
      this.pgWzExpSchemas.Text = "pgWzExpSchemas";
      this.pgWzExpSchemas.UseVisualStyleBackColor = true;
      // 
      // btnExpSch_Clear
      // 
      this.btnExpSch_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnExpSch_Clear.Location = new System.Drawing.Point(9, 412);
      this.btnExpSch_Clear.Name = "btnExpSch_Clear";
      this.btnExpSch_Clear.Size = new System.Drawing.Size(116, 23);
      this.btnExpSch_Clear.TabIndex = 4;
      this.btnExpSch_Clear.Text = "Clear all fields";
      this.btnExpSch_Clear.UseVisualStyleBackColor = true;
      this.btnExpSch_Clear.Click += new System.EventHandler(this.btnExpSch_Clear_Click);
      // 
      // btnExpSch_Copy
      // 
      this.btnExpSch_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnExpSch_Copy.Location = new System.Drawing.Point(131, 412);
      this.btnExpSch_Copy.Name = "btnExpSch_Copy";
      this.btnExpSch_Copy.Size = new System.Drawing.Size(116, 23);
      this.btnExpSch_Copy.TabIndex = 5;
      this.btnExpSch_Copy.Text = "Copy to detailed";
      this.btnExpSch_Copy.UseVisualStyleBackColor = true;
      this.btnExpSch_Copy.Click += new System.EventHandler(this.btnExpSch_Copy_Click);
      // 
      // groupBox13
      // 
      this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox13.Controls.Add(this.ckbExpSch_XJob);
      this.groupBox13.Controls.Add(this.ckbExpSch_XSeq);
      this.groupBox13.Controls.Add(this.ckbExpSch_XGrant);
      this.groupBox13.Controls.Add(this.ckbExpSch_XUser);
      this.groupBox13.Controls.Add(this.ckbExpSch_XStats);
      this.groupBox13.Controls.Add(this.btnExpSch_CkbInv);
      this.groupBox13.Controls.Add(this.btnExpSch_CkbNon);
      this.groupBox13.Controls.Add(this.btnExpSch_CkbAll);
      this.groupBox13.Controls.Add(this.ckbExpSch_XDbLnk);
      this.groupBox13.Controls.Add(this.ckbExpSch_XView);
      this.groupBox13.Controls.Add(this.ckbExpSch_XSyn);
      this.groupBox13.Controls.Add(this.ckbExpSch_XType);
      this.groupBox13.Controls.Add(this.ckbExpSch_XMvLog);
      this.groupBox13.Controls.Add(this.ckbExpSch_XMView);
      this.groupBox13.Controls.Add(this.ckbExpSch_XIndex);
      this.groupBox13.Controls.Add(this.ckbExpSch_XTrig);
      this.groupBox13.Controls.Add(this.ckbExpSch_XTable);
      this.groupBox13.Controls.Add(this.ckbExpSch_XProc);
      this.groupBox13.Controls.Add(this.ckbExpSch_XPkg);
      this.groupBox13.Controls.Add(this.ckbExpSch_XFunc);
      this.groupBox13.Controls.Add(this.ckbExpSch_XConsAll);
      this.groupBox13.Controls.Add(this.ckbExpSch_XConsRef);
      this.groupBox13.Controls.Add(this.ckbExpSch_XCluster);
      this.groupBox13.Location = new System.Drawing.Point(3, 190);
      this.groupBox13.Name = "groupBox13";
      this.groupBox13.Size = new System.Drawing.Size(585, 168);
      this.groupBox13.TabIndex = 2;
      this.groupBox13.TabStop = false;
      this.groupBox13.Text = "Exclude objects of type:";
      // 
      // ckbExpSch_XJob
      // 
      this.ckbExpSch_XJob.AutoSize = true;
      this.ckbExpSch_XJob.Location = new System.Drawing.Point(326, 146);
      this.ckbExpSch_XJob.Name = "ckbExpSch_XJob";
      this.ckbExpSch_XJob.Size = new System.Drawing.Size(43, 17);
      this.ckbExpSch_XJob.TabIndex = 19;
      this.ckbExpSch_XJob.Text = "Job";
      this.ckbExpSch_XJob.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XSeq
      // 
      this.ckbExpSch_XSeq.AutoSize = true;
      this.ckbExpSch_XSeq.Location = new System.Drawing.Point(326, 83);
      this.ckbExpSch_XSeq.Name = "ckbExpSch_XSeq";
      this.ckbExpSch_XSeq.Size = new System.Drawing.Size(75, 17);
      this.ckbExpSch_XSeq.TabIndex = 16;
      this.ckbExpSch_XSeq.Text = "Sequence";
      this.ckbExpSch_XSeq.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XGrant
      // 
      this.ckbExpSch_XGrant.AutoSize = true;
      this.ckbExpSch_XGrant.Location = new System.Drawing.Point(326, 62);
      this.ckbExpSch_XGrant.Name = "ckbExpSch_XGrant";
      this.ckbExpSch_XGrant.Size = new System.Drawing.Size(172, 17);
      this.ckbExpSch_XGrant.TabIndex = 15;
      this.ckbExpSch_XGrant.Text = "Grant (object, system, and role)";
      this.ckbExpSch_XGrant.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XUser
      // 
      this.ckbExpSch_XUser.AutoSize = true;
      this.ckbExpSch_XUser.Location = new System.Drawing.Point(326, 41);
      this.ckbExpSch_XUser.Name = "ckbExpSch_XUser";
      this.ckbExpSch_XUser.Size = new System.Drawing.Size(93, 17);
      this.ckbExpSch_XUser.TabIndex = 14;
      this.ckbExpSch_XUser.Text = "User definition";
      this.ckbExpSch_XUser.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XStats
      // 
      this.ckbExpSch_XStats.AutoSize = true;
      this.ckbExpSch_XStats.Location = new System.Drawing.Point(326, 20);
      this.ckbExpSch_XStats.Name = "ckbExpSch_XStats";
      this.ckbExpSch_XStats.Size = new System.Drawing.Size(68, 17);
      this.ckbExpSch_XStats.TabIndex = 13;
      this.ckbExpSch_XStats.Text = "Statistics";
      this.ckbExpSch_XStats.UseVisualStyleBackColor = true;
      // 
      // btnExpSch_CkbInv
      // 
      this.btnExpSch_CkbInv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExpSch_CkbInv.Location = new System.Drawing.Point(514, 118);
      this.btnExpSch_CkbInv.Name = "btnExpSch_CkbInv";
      this.btnExpSch_CkbInv.Size = new System.Drawing.Size(62, 21);
      this.btnExpSch_CkbInv.TabIndex = 22;
      this.btnExpSch_CkbInv.Text = "Invert";
      this.btnExpSch_CkbInv.UseVisualStyleBackColor = true;
      // 
      // btnExpSch_CkbNon
      // 
      this.btnExpSch_CkbNon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExpSch_CkbNon.Location = new System.Drawing.Point(514, 43);
      this.btnExpSch_CkbNon.Name = "btnExpSch_CkbNon";
      this.btnExpSch_CkbNon.Size = new System.Drawing.Size(62, 21);
      this.btnExpSch_CkbNon.TabIndex = 21;
      this.btnExpSch_CkbNon.Text = "None";
      this.btnExpSch_CkbNon.UseVisualStyleBackColor = true;
      // 
      // btnExpSch_CkbAll
      // 
      this.btnExpSch_CkbAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExpSch_CkbAll.Location = new System.Drawing.Point(514, 17);
      this.btnExpSch_CkbAll.Name = "btnExpSch_CkbAll";
      this.btnExpSch_CkbAll.Size = new System.Drawing.Size(62, 21);
      this.btnExpSch_CkbAll.TabIndex = 20;
      this.btnExpSch_CkbAll.Text = "All";
      this.btnExpSch_CkbAll.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XDbLnk
      // 
      this.ckbExpSch_XDbLnk.AutoSize = true;
      this.ckbExpSch_XDbLnk.Location = new System.Drawing.Point(326, 125);
      this.ckbExpSch_XDbLnk.Name = "ckbExpSch_XDbLnk";
      this.ckbExpSch_XDbLnk.Size = new System.Drawing.Size(63, 17);
      this.ckbExpSch_XDbLnk.TabIndex = 18;
      this.ckbExpSch_XDbLnk.Text = "Db Link";
      this.ckbExpSch_XDbLnk.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XView
      // 
      this.ckbExpSch_XView.AutoSize = true;
      this.ckbExpSch_XView.Location = new System.Drawing.Point(194, 146);
      this.ckbExpSch_XView.Name = "ckbExpSch_XView";
      this.ckbExpSch_XView.Size = new System.Drawing.Size(49, 17);
      this.ckbExpSch_XView.TabIndex = 12;
      this.ckbExpSch_XView.Text = "View";
      this.ckbExpSch_XView.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XSyn
      // 
      this.ckbExpSch_XSyn.AutoSize = true;
      this.ckbExpSch_XSyn.Location = new System.Drawing.Point(326, 104);
      this.ckbExpSch_XSyn.Name = "ckbExpSch_XSyn";
      this.ckbExpSch_XSyn.Size = new System.Drawing.Size(69, 17);
      this.ckbExpSch_XSyn.TabIndex = 17;
      this.ckbExpSch_XSyn.Text = "Synonym";
      this.ckbExpSch_XSyn.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XType
      // 
      this.ckbExpSch_XType.AutoSize = true;
      this.ckbExpSch_XType.Location = new System.Drawing.Point(194, 125);
      this.ckbExpSch_XType.Name = "ckbExpSch_XType";
      this.ckbExpSch_XType.Size = new System.Drawing.Size(50, 17);
      this.ckbExpSch_XType.TabIndex = 11;
      this.ckbExpSch_XType.Text = "Type";
      this.ckbExpSch_XType.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XMvLog
      // 
      this.ckbExpSch_XMvLog.AutoSize = true;
      this.ckbExpSch_XMvLog.Location = new System.Drawing.Point(10, 146);
      this.ckbExpSch_XMvLog.Name = "ckbExpSch_XMvLog";
      this.ckbExpSch_XMvLog.Size = new System.Drawing.Size(124, 17);
      this.ckbExpSch_XMvLog.TabIndex = 6;
      this.ckbExpSch_XMvLog.Text = "Materialized view log";
      this.ckbExpSch_XMvLog.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XMView
      // 
      this.ckbExpSch_XMView.AutoSize = true;
      this.ckbExpSch_XMView.Location = new System.Drawing.Point(10, 125);
      this.ckbExpSch_XMView.Name = "ckbExpSch_XMView";
      this.ckbExpSch_XMView.Size = new System.Drawing.Size(107, 17);
      this.ckbExpSch_XMView.TabIndex = 5;
      this.ckbExpSch_XMView.Text = "Materialized view";
      this.ckbExpSch_XMView.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XIndex
      // 
      this.ckbExpSch_XIndex.AutoSize = true;
      this.ckbExpSch_XIndex.Location = new System.Drawing.Point(10, 41);
      this.ckbExpSch_XIndex.Name = "ckbExpSch_XIndex";
      this.ckbExpSch_XIndex.Size = new System.Drawing.Size(52, 17);
      this.ckbExpSch_XIndex.TabIndex = 1;
      this.ckbExpSch_XIndex.Text = "Index";
      this.ckbExpSch_XIndex.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XTrig
      // 
      this.ckbExpSch_XTrig.AutoSize = true;
      this.ckbExpSch_XTrig.Location = new System.Drawing.Point(194, 104);
      this.ckbExpSch_XTrig.Name = "ckbExpSch_XTrig";
      this.ckbExpSch_XTrig.Size = new System.Drawing.Size(59, 17);
      this.ckbExpSch_XTrig.TabIndex = 10;
      this.ckbExpSch_XTrig.Text = "Trigger";
      this.ckbExpSch_XTrig.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XTable
      // 
      this.ckbExpSch_XTable.AutoSize = true;
      this.ckbExpSch_XTable.Location = new System.Drawing.Point(10, 20);
      this.ckbExpSch_XTable.Name = "ckbExpSch_XTable";
      this.ckbExpSch_XTable.Size = new System.Drawing.Size(53, 17);
      this.ckbExpSch_XTable.TabIndex = 0;
      this.ckbExpSch_XTable.Text = "Table";
      this.ckbExpSch_XTable.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XProc
      // 
      this.ckbExpSch_XProc.AutoSize = true;
      this.ckbExpSch_XProc.Location = new System.Drawing.Point(194, 41);
      this.ckbExpSch_XProc.Name = "ckbExpSch_XProc";
      this.ckbExpSch_XProc.Size = new System.Drawing.Size(75, 17);
      this.ckbExpSch_XProc.TabIndex = 8;
      this.ckbExpSch_XProc.Text = "Procedure";
      this.ckbExpSch_XProc.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XPkg
      // 
      this.ckbExpSch_XPkg.AutoSize = true;
      this.ckbExpSch_XPkg.Location = new System.Drawing.Point(194, 62);
      this.ckbExpSch_XPkg.Name = "ckbExpSch_XPkg";
      this.ckbExpSch_XPkg.Size = new System.Drawing.Size(69, 17);
      this.ckbExpSch_XPkg.TabIndex = 9;
      this.ckbExpSch_XPkg.Text = "Package";
      this.ckbExpSch_XPkg.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XFunc
      // 
      this.ckbExpSch_XFunc.AutoSize = true;
      this.ckbExpSch_XFunc.Location = new System.Drawing.Point(194, 20);
      this.ckbExpSch_XFunc.Name = "ckbExpSch_XFunc";
      this.ckbExpSch_XFunc.Size = new System.Drawing.Size(67, 17);
      this.ckbExpSch_XFunc.TabIndex = 7;
      this.ckbExpSch_XFunc.Text = "Function";
      this.ckbExpSch_XFunc.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XConsAll
      // 
      this.ckbExpSch_XConsAll.AutoSize = true;
      this.ckbExpSch_XConsAll.Location = new System.Drawing.Point(10, 62);
      this.ckbExpSch_XConsAll.Name = "ckbExpSch_XConsAll";
      this.ckbExpSch_XConsAll.Size = new System.Drawing.Size(173, 17);
      this.ckbExpSch_XConsAll.TabIndex = 2;
      this.ckbExpSch_XConsAll.Text = "Constraint( including referential)";
      this.ckbExpSch_XConsAll.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XConsRef
      // 
      this.ckbExpSch_XConsRef.AutoSize = true;
      this.ckbExpSch_XConsRef.Location = new System.Drawing.Point(10, 83);
      this.ckbExpSch_XConsRef.Name = "ckbExpSch_XConsRef";
      this.ckbExpSch_XConsRef.Size = new System.Drawing.Size(126, 17);
      this.ckbExpSch_XConsRef.TabIndex = 3;
      this.ckbExpSch_XConsRef.Text = "Referential constraint";
      this.ckbExpSch_XConsRef.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_XCluster
      // 
      this.ckbExpSch_XCluster.AutoSize = true;
      this.ckbExpSch_XCluster.Location = new System.Drawing.Point(10, 104);
      this.ckbExpSch_XCluster.Name = "ckbExpSch_XCluster";
      this.ckbExpSch_XCluster.Size = new System.Drawing.Size(58, 17);
      this.ckbExpSch_XCluster.TabIndex = 4;
      this.ckbExpSch_XCluster.Text = "Cluster";
      this.ckbExpSch_XCluster.UseVisualStyleBackColor = true;
      // 
      // groupBox10
      // 
      this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox10.Controls.Add(this.btnExpSch_PickSchemas);
      this.groupBox10.Controls.Add(this.edtExpSch_Objs);
      this.groupBox10.Location = new System.Drawing.Point(0, 79);
      this.groupBox10.Name = "groupBox10";
      this.groupBox10.Size = new System.Drawing.Size(585, 106);
      this.groupBox10.TabIndex = 1;
      this.groupBox10.TabStop = false;
      this.groupBox10.Text = "Exported schemas:";
      // 
      // btnExpSch_PickSchemas
      // 
      this.btnExpSch_PickSchemas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnExpSch_PickSchemas.BgrImageDisabled = global::BelviRo.Properties.Resources.Open_disabled;
      this.btnExpSch_PickSchemas.BgrImageEnabled = global::BelviRo.Properties.Resources.Open_enabled;
      this.btnExpSch_PickSchemas.Location = new System.Drawing.Point(558, 17);
      this.btnExpSch_PickSchemas.Name = "btnExpSch_PickSchemas";
      this.btnExpSch_PickSchemas.Size = new System.Drawing.Size(20, 20);
      this.btnExpSch_PickSchemas.TabIndex = 1;
      this.ttp.SetToolTip(this.btnExpSch_PickSchemas, "Select objects from the list");
      // 
      // edtExpSch_Objs
      // 
      this.edtExpSch_Objs.AcceptsTab = true;
      this.edtExpSch_Objs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtExpSch_Objs.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.edtExpSch_Objs.Location = new System.Drawing.Point(8, 17);
      this.edtExpSch_Objs.Name = "edtExpSch_Objs";
      this.edtExpSch_Objs.Size = new System.Drawing.Size(542, 83);
      this.edtExpSch_Objs.TabIndex = 0;
      this.edtExpSch_Objs.Text = "";
      // 
      // groupBox11
      // 
      this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox11.Controls.Add(this.ckbExpSch_FlashBack);
      this.groupBox11.Controls.Add(this.ckbExpSch_CmprsData);
      this.groupBox11.Controls.Add(this.ckbExpSch_EstOnly);
      this.groupBox11.Location = new System.Drawing.Point(3, 363);
      this.groupBox11.Name = "groupBox11";
      this.groupBox11.Size = new System.Drawing.Size(585, 45);
      this.groupBox11.TabIndex = 3;
      this.groupBox11.TabStop = false;
      this.groupBox11.Text = "Parameters:";
      // 
      // ckbExpSch_FlashBack
      // 
      this.ckbExpSch_FlashBack.AutoSize = true;
      this.ckbExpSch_FlashBack.Checked = true;
      this.ckbExpSch_FlashBack.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbExpSch_FlashBack.Location = new System.Drawing.Point(131, 19);
      this.ckbExpSch_FlashBack.Name = "ckbExpSch_FlashBack";
      this.ckbExpSch_FlashBack.Size = new System.Drawing.Size(75, 17);
      this.ckbExpSch_FlashBack.TabIndex = 1;
      this.ckbExpSch_FlashBack.Text = "Consistent";
      this.ttp.SetToolTip(this.ckbExpSch_FlashBack, resources.GetString("ckbExpSch_FlashBack.ToolTip"));
      this.ckbExpSch_FlashBack.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_CmprsData
      // 
      this.ckbExpSch_CmprsData.AutoSize = true;
      this.ckbExpSch_CmprsData.Checked = true;
      this.ckbExpSch_CmprsData.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbExpSch_CmprsData.Location = new System.Drawing.Point(240, 19);
      this.ckbExpSch_CmprsData.Name = "ckbExpSch_CmprsData";
      this.ckbExpSch_CmprsData.Size = new System.Drawing.Size(96, 17);
      this.ckbExpSch_CmprsData.TabIndex = 2;
      this.ckbExpSch_CmprsData.Text = "Compress data";
      this.ckbExpSch_CmprsData.UseVisualStyleBackColor = true;
      // 
      // ckbExpSch_EstOnly
      // 
      this.ckbExpSch_EstOnly.AutoSize = true;
      this.ckbExpSch_EstOnly.Location = new System.Drawing.Point(10, 19);
      this.ckbExpSch_EstOnly.Name = "ckbExpSch_EstOnly";
      this.ckbExpSch_EstOnly.Size = new System.Drawing.Size(88, 17);
      this.ckbExpSch_EstOnly.TabIndex = 0;
      this.ckbExpSch_EstOnly.Text = "Estimate only";
      this.ttp.SetToolTip(this.ckbExpSch_EstOnly, "Instructs DataPump to exit upon completion of estmation step.\r\n\r\nMark the checkbo" +
              "x to estimate dump file size prior to running\r\nthe job.");
      this.ckbExpSch_EstOnly.UseVisualStyleBackColor = true;
      // 
      // groupBox12
      // 
      this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox12.Controls.Add(this.cbxExpSch_DmpDir);
      this.groupBox12.Controls.Add(this.label91);
      this.groupBox12.Controls.Add(this.label92);
      this.groupBox12.Controls.Add(this.label93);
      this.groupBox12.Controls.Add(this.edtExpSch_LogName);
      this.groupBox12.Controls.Add(this.edtExpSch_DmpName);
      this.groupBox12.Location = new System.Drawing.Point(0, 3);
      this.groupBox12.Name = "groupBox12";
      this.groupBox12.Size = new System.Drawing.Size(585, 72);
      this.groupBox12.TabIndex = 0;
      this.groupBox12.TabStop = false;
      this.groupBox12.Text = "Output file:";
      // 
      // cbxExpSch_DmpDir
      // 
      this.cbxExpSch_DmpDir.ColumnWidths = "150;30;200";
      this.cbxExpSch_DmpDir.DisplayMember = "";
      this.cbxExpSch_DmpDir.DropDownWidth = 380;
      this.cbxExpSch_DmpDir.Location = new System.Drawing.Point(63, 19);
      this.cbxExpSch_DmpDir.MaxDropDownItems = 50;
      this.cbxExpSch_DmpDir.MinimumSize = new System.Drawing.Size(120, 21);
      this.cbxExpSch_DmpDir.Name = "cbxExpSch_DmpDir";
      this.cbxExpSch_DmpDir.RefreshButtonVisible = false;
      this.cbxExpSch_DmpDir.SelectedIndex = -1;
      this.cbxExpSch_DmpDir.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxExpSch_DmpDir.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxExpSch_DmpDir.Size = new System.Drawing.Size(168, 21);
      this.cbxExpSch_DmpDir.Sorted = true;
      this.cbxExpSch_DmpDir.TabIndex = 0;
      this.cbxExpSch_DmpDir.Table = null;
      this.cbxExpSch_DmpDir.ValueMember = "";
      // 
      // label91
      // 
      this.label91.AutoSize = true;
      this.label91.Location = new System.Drawing.Point(5, 23);
      this.label91.Name = "label91";
      this.label91.Size = new System.Drawing.Size(52, 13);
      this.label91.TabIndex = 2;
      this.label91.Text = "Directory:";
      // 
      // label92
      // 
      this.label92.AutoSize = true;
      this.label92.Location = new System.Drawing.Point(234, 23);
      this.label92.Name = "label92";
      this.label92.Size = new System.Drawing.Size(51, 13);
      this.label92.TabIndex = 4;
      this.label92.Text = "Dump file";
      // 
      // label93
      // 
      this.label93.AutoSize = true;
      this.label93.Location = new System.Drawing.Point(234, 47);
      this.label93.Name = "label93";
      this.label93.Size = new System.Drawing.Size(41, 13);
      this.label93.TabIndex = 30;
      this.label93.Text = "Log file";
      // 
      // edtExpSch_LogName
      // 
      this.edtExpSch_LogName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtExpSch_LogName.Location = new System.Drawing.Point(291, 43);
      this.edtExpSch_LogName.Name = "edtExpSch_LogName";
      this.edtExpSch_LogName.Size = new System.Drawing.Size(287, 20);
      this.edtExpSch_LogName.TabIndex = 2;
      // 
      // edtExpSch_DmpName
      // 
      this.edtExpSch_DmpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtExpSch_DmpName.Location = new System.Drawing.Point(291, 19);
      this.edtExpSch_DmpName.Name = "edtExpSch_DmpName";
      this.edtExpSch_DmpName.Size = new System.Drawing.Size(287, 20);
      this.edtExpSch_DmpName.TabIndex = 1;
      // 
      // pgWzImpSchemas
      // 
      this.pgWzImpSchemas.Controls.Add(this.groupBox18);
      this.pgWzImpSchemas.Controls.Add(this.groupBox17);
      this.pgWzImpSchemas.Controls.Add(this.btnImpSch_Copy);
      this.pgWzImpSchemas.Controls.Add(this.btnImpSch_Clear);
      this.pgWzImpSchemas.Controls.Add(this.groupBox15);
      this.pgWzImpSchemas.Controls.Add(this.groupBox16);
      this.pgWzImpSchemas.Controls.Add(this.groupBox14);
      this.pgWzImpSchemas.Location = new System.Drawing.Point(4, 23);
      this.pgWzImpSchemas.Name = "pgWzImpSchemas";
      this.pgWzImpSchemas.Padding = new System.Windows.Forms.Padding(3);
      this.pgWzImpSchemas.Size = new System.Drawing.Size(588, 439);
      this.pgWzImpSchemas.TabIndex = 17;
      this.pgWzImpSchemas.Text = "pgWzImpSchemas";
      this.pgWzImpSchemas.UseVisualStyleBackColor = true;
      // 
      // groupBox18
      // 
      this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox18.Controls.Add(this.dgvImpSch_Map);
      this.groupBox18.Controls.Add(this.btnImpSch_MapAdd);
      this.groupBox18.Controls.Add(this.cbxImpSch_MapDst);
      this.groupBox18.Controls.Add(this.label95);
      this.groupBox18.Controls.Add(this.cbxImpSch_MapSrc);
      this.groupBox18.Controls.Add(this.rbImpSch_MapTbs);
      this.groupBox18.Controls.Add(this.rbImpSch_MapSch);
      this.groupBox18.Location = new System.Drawing.Point(9, 187);
      this.groupBox18.Name = "groupBox18";
      this.groupBox18.Size = new System.Drawing.Size(568, 153);
      this.groupBox18.TabIndex = 2;
      this.groupBox18.TabStop = false;
      this.groupBox18.Text = "Remappings";
      // 
      // dgvImpSch_Map
      // 
      this.dgvImpSch_Map.AllowUserToAddRows = false;
      this.dgvImpSch_Map.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvImpSch_Map.AutoGenerateColumns = false;
      this.dgvImpSch_Map.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dgvImpSch_Map.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dgvImpSch_Map.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvImpSch_Map.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvImpSch_Map_FilterName,
            this.dgvImpSch_Map_OldVal,
            this.dgvImpSch_Map_NewVal});
      this.dgvImpSch_Map.DataSource = this.bsMetaRemaps;
      this.dgvImpSch_Map.Location = new System.Drawing.Point(11, 43);
      this.dgvImpSch_Map.Name = "dgvImpSch_Map";
      this.dgvImpSch_Map.RowHeadersVisible = false;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvImpSch_Map.RowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvImpSch_Map.RowTemplate.Height = 18;
      this.dgvImpSch_Map.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.dgvImpSch_Map.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvImpSch_Map.Size = new System.Drawing.Size(551, 103);
      this.dgvImpSch_Map.TabIndex = 5;
      // 
      // dgvImpSch_Map_FilterName
      // 
      this.dgvImpSch_Map_FilterName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.dgvImpSch_Map_FilterName.DataPropertyName = "FilterName";
      this.dgvImpSch_Map_FilterName.HeaderText = "Remap";
      this.dgvImpSch_Map_FilterName.MaxInputLength = 64;
      this.dgvImpSch_Map_FilterName.MinimumWidth = 100;
      this.dgvImpSch_Map_FilterName.Name = "dgvImpSch_Map_FilterName";
      this.dgvImpSch_Map_FilterName.ReadOnly = true;
      // 
      // dgvImpSch_Map_OldVal
      // 
      this.dgvImpSch_Map_OldVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvImpSch_Map_OldVal.DataPropertyName = "OldVal";
      this.dgvImpSch_Map_OldVal.HeaderText = "From Value";
      this.dgvImpSch_Map_OldVal.Name = "dgvImpSch_Map_OldVal";
      this.dgvImpSch_Map_OldVal.ReadOnly = true;
      // 
      // dgvImpSch_Map_NewVal
      // 
      this.dgvImpSch_Map_NewVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.dgvImpSch_Map_NewVal.DataPropertyName = "NewVal";
      this.dgvImpSch_Map_NewVal.HeaderText = "To Value";
      this.dgvImpSch_Map_NewVal.Name = "dgvImpSch_Map_NewVal";
      this.dgvImpSch_Map_NewVal.ReadOnly = true;
      // 
      // btnImpSch_MapAdd
      // 
      this.btnImpSch_MapAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnImpSch_MapAdd.BgrImageDisabled = global::BelviRo.Properties.Resources.Modify_disabled;
      this.btnImpSch_MapAdd.BgrImageEnabled = global::BelviRo.Properties.Resources.Modify_enabled;
      this.btnImpSch_MapAdd.Location = new System.Drawing.Point(542, 17);
      this.btnImpSch_MapAdd.Name = "btnImpSch_MapAdd";
      this.btnImpSch_MapAdd.Size = new System.Drawing.Size(20, 20);
      this.btnImpSch_MapAdd.TabIndex = 4;
      this.ttp.SetToolTip(this.btnImpSch_MapAdd, "Apply chnges");
      // 
      // cbxImpSch_MapDst
      // 
      this.cbxImpSch_MapDst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxImpSch_MapDst.DropDownWidth = 290;
      this.cbxImpSch_MapDst.FormattingEnabled = true;
      this.cbxImpSch_MapDst.Location = new System.Drawing.Point(344, 17);
      this.cbxImpSch_MapDst.MaxDropDownItems = 50;
      this.cbxImpSch_MapDst.Name = "cbxImpSch_MapDst";
      this.cbxImpSch_MapDst.Size = new System.Drawing.Size(190, 21);
      this.cbxImpSch_MapDst.TabIndex = 3;
      // 
      // label95
      // 
      this.label95.Image = global::BelviRo.Properties.Resources.Remap_to;
      this.label95.Location = new System.Drawing.Point(320, 19);
      this.label95.Name = "label95";
      this.label95.Size = new System.Drawing.Size(22, 16);
      this.label95.TabIndex = 62;
      // 
      // cbxImpSch_MapSrc
      // 
      this.cbxImpSch_MapSrc.DropDownWidth = 290;
      this.cbxImpSch_MapSrc.FormattingEnabled = true;
      this.cbxImpSch_MapSrc.Location = new System.Drawing.Point(128, 17);
      this.cbxImpSch_MapSrc.MaxDropDownItems = 50;
      this.cbxImpSch_MapSrc.Name = "cbxImpSch_MapSrc";
      this.cbxImpSch_MapSrc.Size = new System.Drawing.Size(190, 21);
      this.cbxImpSch_MapSrc.TabIndex = 2;
      // 
      // rbImpSch_MapTbs
      // 
      this.rbImpSch_MapTbs.AutoSize = true;
      this.rbImpSch_MapTbs.Checked = true;
      this.rbImpSch_MapTbs.Location = new System.Drawing.Point(78, 19);
      this.rbImpSch_MapTbs.Name = "rbImpSch_MapTbs";
      this.rbImpSch_MapTbs.Size = new System.Drawing.Size(46, 17);
      this.rbImpSch_MapTbs.TabIndex = 1;
      this.rbImpSch_MapTbs.TabStop = true;
      this.rbImpSch_MapTbs.Text = "TBS";
      this.rbImpSch_MapTbs.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_MapSch
      // 
      this.rbImpSch_MapSch.AutoSize = true;
      this.rbImpSch_MapSch.Location = new System.Drawing.Point(11, 19);
      this.rbImpSch_MapSch.Name = "rbImpSch_MapSch";
      this.rbImpSch_MapSch.Size = new System.Drawing.Size(64, 17);
      this.rbImpSch_MapSch.TabIndex = 0;
      this.rbImpSch_MapSch.Text = "Schema";
      this.rbImpSch_MapSch.UseVisualStyleBackColor = true;
      // 
      // groupBox17
      // 
      this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox17.Controls.Add(this.btnImpSch_PickSchemas);
      this.groupBox17.Controls.Add(this.edtImpSch_Objs);
      this.groupBox17.Location = new System.Drawing.Point(9, 121);
      this.groupBox17.Name = "groupBox17";
      this.groupBox17.Size = new System.Drawing.Size(571, 60);
      this.groupBox17.TabIndex = 1;
      this.groupBox17.TabStop = false;
      this.groupBox17.Text = "Schemas:";
      // 
      // btnImpSch_PickSchemas
      // 
      this.btnImpSch_PickSchemas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnImpSch_PickSchemas.BgrImageDisabled = global::BelviRo.Properties.Resources.Open_disabled;
      this.btnImpSch_PickSchemas.BgrImageEnabled = global::BelviRo.Properties.Resources.Open_enabled;
      this.btnImpSch_PickSchemas.Location = new System.Drawing.Point(542, 17);
      this.btnImpSch_PickSchemas.Name = "btnImpSch_PickSchemas";
      this.btnImpSch_PickSchemas.Size = new System.Drawing.Size(20, 20);
      this.btnImpSch_PickSchemas.TabIndex = 4;
      this.ttp.SetToolTip(this.btnImpSch_PickSchemas, "Select objects from the list");
      // 
      // edtImpSch_Objs
      // 
      this.edtImpSch_Objs.AcceptsTab = true;
      this.edtImpSch_Objs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtImpSch_Objs.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.edtImpSch_Objs.Location = new System.Drawing.Point(8, 17);
      this.edtImpSch_Objs.Name = "edtImpSch_Objs";
      this.edtImpSch_Objs.Size = new System.Drawing.Size(526, 37);
      this.edtImpSch_Objs.TabIndex = 0;
      this.edtImpSch_Objs.Text = "";
      // 
      // btnImpSch_Copy
      // 
      this.btnImpSch_Copy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnImpSch_Copy.Location = new System.Drawing.Point(131, 412);
      this.btnImpSch_Copy.Name = "btnImpSch_Copy";
      this.btnImpSch_Copy.Size = new System.Drawing.Size(116, 23);
      this.btnImpSch_Copy.TabIndex = 6;
      this.btnImpSch_Copy.Text = "Copy to detailed";
      this.btnImpSch_Copy.UseVisualStyleBackColor = true;
      this.btnImpSch_Copy.Click += new System.EventHandler(this.btnImpSch_Copy_Click);
      // 
      // btnImpSch_Clear
      // 
      this.btnImpSch_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnImpSch_Clear.Location = new System.Drawing.Point(9, 412);
      this.btnImpSch_Clear.Name = "btnImpSch_Clear";
      this.btnImpSch_Clear.Size = new System.Drawing.Size(116, 23);
      this.btnImpSch_Clear.TabIndex = 5;
      this.btnImpSch_Clear.Text = "Clear all fields";
      this.btnImpSch_Clear.UseVisualStyleBackColor = true;
      this.btnImpSch_Clear.Click += new System.EventHandler(this.btnImpSch_Clear_Click);
      // 
      // groupBox15
      // 
      this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.groupBox15.Controls.Add(this.rbImpSch_TE_Default);
      this.groupBox15.Controls.Add(this.rbImpSch_TE_Trunc);
      this.groupBox15.Controls.Add(this.rbImpSch_TE_Repl);
      this.groupBox15.Controls.Add(this.rbImpSch_TE_Append);
      this.groupBox15.Controls.Add(this.rbImpSch_TE_Skip);
      this.groupBox15.Location = new System.Drawing.Point(9, 346);
      this.groupBox15.Name = "groupBox15";
      this.groupBox15.Size = new System.Drawing.Size(289, 60);
      this.groupBox15.TabIndex = 3;
      this.groupBox15.TabStop = false;
      this.groupBox15.Text = "Existing tables";
      // 
      // rbImpSch_TE_Default
      // 
      this.rbImpSch_TE_Default.AutoSize = true;
      this.rbImpSch_TE_Default.Checked = true;
      this.rbImpSch_TE_Default.Location = new System.Drawing.Point(11, 16);
      this.rbImpSch_TE_Default.Name = "rbImpSch_TE_Default";
      this.rbImpSch_TE_Default.Size = new System.Drawing.Size(105, 17);
      this.rbImpSch_TE_Default.TabIndex = 0;
      this.rbImpSch_TE_Default.TabStop = true;
      this.rbImpSch_TE_Default.Text = "Default (Append)";
      this.ttp.SetToolTip(this.rbImpSch_TE_Default, "Specify what to do when imported table exists.\r\n\r\nThe default is SKIP when \"Imp" +
              "ort metadata\" is checked\r\nand APPEND otherwise.");
      this.rbImpSch_TE_Default.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_TE_Trunc
      // 
      this.rbImpSch_TE_Trunc.AutoSize = true;
      this.rbImpSch_TE_Trunc.Location = new System.Drawing.Point(128, 16);
      this.rbImpSch_TE_Trunc.Name = "rbImpSch_TE_Trunc";
      this.rbImpSch_TE_Trunc.Size = new System.Drawing.Size(68, 17);
      this.rbImpSch_TE_Trunc.TabIndex = 1;
      this.rbImpSch_TE_Trunc.Text = "Truncate";
      this.ttp.SetToolTip(this.rbImpSch_TE_Trunc, resources.GetString("rbImpSch_TE_Trunc.ToolTip"));
      this.rbImpSch_TE_Trunc.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_TE_Repl
      // 
      this.rbImpSch_TE_Repl.AutoSize = true;
      this.rbImpSch_TE_Repl.Location = new System.Drawing.Point(128, 36);
      this.rbImpSch_TE_Repl.Name = "rbImpSch_TE_Repl";
      this.rbImpSch_TE_Repl.Size = new System.Drawing.Size(65, 17);
      this.rbImpSch_TE_Repl.TabIndex = 2;
      this.rbImpSch_TE_Repl.Text = "Replace";
      this.ttp.SetToolTip(this.rbImpSch_TE_Repl, resources.GetString("rbImpSch_TE_Repl.ToolTip"));
      this.rbImpSch_TE_Repl.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_TE_Append
      // 
      this.rbImpSch_TE_Append.AutoSize = true;
      this.rbImpSch_TE_Append.Location = new System.Drawing.Point(204, 16);
      this.rbImpSch_TE_Append.Name = "rbImpSch_TE_Append";
      this.rbImpSch_TE_Append.Size = new System.Drawing.Size(62, 17);
      this.rbImpSch_TE_Append.TabIndex = 3;
      this.rbImpSch_TE_Append.Text = "Append";
      this.ttp.SetToolTip(this.rbImpSch_TE_Append, resources.GetString("rbImpSch_TE_Append.ToolTip"));
      this.rbImpSch_TE_Append.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_TE_Skip
      // 
      this.rbImpSch_TE_Skip.AutoSize = true;
      this.rbImpSch_TE_Skip.Location = new System.Drawing.Point(204, 36);
      this.rbImpSch_TE_Skip.Name = "rbImpSch_TE_Skip";
      this.rbImpSch_TE_Skip.Size = new System.Drawing.Size(46, 17);
      this.rbImpSch_TE_Skip.TabIndex = 4;
      this.rbImpSch_TE_Skip.Text = "Skip";
      this.ttp.SetToolTip(this.rbImpSch_TE_Skip, "Specify what to do when imported table exists.\r\n\r\nSKIP does not load rows into e" +
              "xisting tables.\r\n\r\nThe mode is default when metadata is included in\r\nthe impor" +
              "t (\"Import metadata\" is checked).");
      this.rbImpSch_TE_Skip.UseVisualStyleBackColor = true;
      // 
      // groupBox16
      // 
      this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox16.Controls.Add(this.ckbImpSch_SkipConstrErrs);
      this.groupBox16.Controls.Add(this.ckbImpSch_IncludeRows);
      this.groupBox16.Controls.Add(this.ckbImpSch_SkipUnusableIdxs);
      this.groupBox16.Controls.Add(this.ckbImpSch_IncludeMetadata);
      this.groupBox16.Location = new System.Drawing.Point(304, 346);
      this.groupBox16.Name = "groupBox16";
      this.groupBox16.Size = new System.Drawing.Size(273, 60);
      this.groupBox16.TabIndex = 4;
      this.groupBox16.TabStop = false;
      this.groupBox16.Text = "Parameters:";
      // 
      // ckbImpSch_SkipConstrErrs
      // 
      this.ckbImpSch_SkipConstrErrs.AutoSize = true;
      this.ckbImpSch_SkipConstrErrs.Location = new System.Drawing.Point(134, 36);
      this.ckbImpSch_SkipConstrErrs.Name = "ckbImpSch_SkipConstrErrs";
      this.ckbImpSch_SkipConstrErrs.Size = new System.Drawing.Size(125, 17);
      this.ckbImpSch_SkipConstrErrs.TabIndex = 3;
      this.ckbImpSch_SkipConstrErrs.Text = "Skip constraint errors";
      this.ttp.SetToolTip(this.ckbImpSch_SkipConstrErrs, resources.GetString("ckbImpSch_SkipConstrErrs.ToolTip"));
      this.ckbImpSch_SkipConstrErrs.UseVisualStyleBackColor = true;
      // 
      // ckbImpSch_IncludeRows
      // 
      this.ckbImpSch_IncludeRows.AutoSize = true;
      this.ckbImpSch_IncludeRows.Checked = true;
      this.ckbImpSch_IncludeRows.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbImpSch_IncludeRows.Location = new System.Drawing.Point(11, 16);
      this.ckbImpSch_IncludeRows.Name = "ckbImpSch_IncludeRows";
      this.ckbImpSch_IncludeRows.Size = new System.Drawing.Size(79, 17);
      this.ckbImpSch_IncludeRows.TabIndex = 0;
      this.ckbImpSch_IncludeRows.Text = "Import data";
      this.ttp.SetToolTip(this.ckbImpSch_IncludeRows, "When this checkbox is cleared, DataPump will only process\r\nDDL statements (create" +
              " tables, indexes, etc) and not\r\nattempt to load data into tables.\r\n");
      this.ckbImpSch_IncludeRows.UseVisualStyleBackColor = true;
      // 
      // ckbImpSch_SkipUnusableIdxs
      // 
      this.ckbImpSch_SkipUnusableIdxs.AutoSize = true;
      this.ckbImpSch_SkipUnusableIdxs.Checked = true;
      this.ckbImpSch_SkipUnusableIdxs.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbImpSch_SkipUnusableIdxs.Location = new System.Drawing.Point(134, 16);
      this.ckbImpSch_SkipUnusableIdxs.Name = "ckbImpSch_SkipUnusableIdxs";
      this.ckbImpSch_SkipUnusableIdxs.Size = new System.Drawing.Size(132, 17);
      this.ckbImpSch_SkipUnusableIdxs.TabIndex = 2;
      this.ckbImpSch_SkipUnusableIdxs.Text = "Skip unusable indexes";
      this.ttp.SetToolTip(this.ckbImpSch_SkipUnusableIdxs, resources.GetString("ckbImpSch_SkipUnusableIdxs.ToolTip"));
      this.ckbImpSch_SkipUnusableIdxs.UseVisualStyleBackColor = true;
      // 
      // ckbImpSch_IncludeMetadata
      // 
      this.ckbImpSch_IncludeMetadata.AutoSize = true;
      this.ckbImpSch_IncludeMetadata.Checked = true;
      this.ckbImpSch_IncludeMetadata.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbImpSch_IncludeMetadata.Location = new System.Drawing.Point(11, 36);
      this.ckbImpSch_IncludeMetadata.Name = "ckbImpSch_IncludeMetadata";
      this.ckbImpSch_IncludeMetadata.Size = new System.Drawing.Size(102, 17);
      this.ckbImpSch_IncludeMetadata.TabIndex = 1;
      this.ckbImpSch_IncludeMetadata.Text = "Import metadata";
      this.ttp.SetToolTip(this.ckbImpSch_IncludeMetadata, "Clearing this checkbox prevents DataPump from processing\r\nany DDL and only loads" +
              " rows.");
      this.ckbImpSch_IncludeMetadata.UseVisualStyleBackColor = true;
      // 
      // groupBox14
      // 
      this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox14.Controls.Add(this.btnImpSch_LoadTbs);
      this.groupBox14.Controls.Add(this.edtImpSch_LogName);
      this.groupBox14.Controls.Add(this.label89);
      this.groupBox14.Controls.Add(this.ckbImpSch_FlashBack);
      this.groupBox14.Controls.Add(this.cbxImpSch_DbLink);
      this.groupBox14.Controls.Add(this.rbImpSch_SrcFile);
      this.groupBox14.Controls.Add(this.rbImpSch_SrcLink);
      this.groupBox14.Controls.Add(this.label90);
      this.groupBox14.Controls.Add(this.cbxImpSch_DmpDir);
      this.groupBox14.Controls.Add(this.edtImpSch_DmpName);
      this.groupBox14.Controls.Add(this.label94);
      this.groupBox14.Location = new System.Drawing.Point(9, 8);
      this.groupBox14.Name = "groupBox14";
      this.groupBox14.Size = new System.Drawing.Size(571, 107);
      this.groupBox14.TabIndex = 0;
      this.groupBox14.TabStop = false;
      this.groupBox14.Text = "Import source and log file";
      // 
      // btnImpSch_LoadTbs
      // 
      this.btnImpSch_LoadTbs.Location = new System.Drawing.Point(11, 79);
      this.btnImpSch_LoadTbs.Name = "btnImpSch_LoadTbs";
      this.btnImpSch_LoadTbs.Size = new System.Drawing.Size(171, 23);
      this.btnImpSch_LoadTbs.TabIndex = 3;
      this.btnImpSch_LoadTbs.Text = "Get schemas and tablespaces";
      this.btnImpSch_LoadTbs.UseCompatibleTextRendering = true;
      this.btnImpSch_LoadTbs.UseVisualStyleBackColor = true;
      // 
      // edtImpSch_LogName
      // 
      this.edtImpSch_LogName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtImpSch_LogName.Location = new System.Drawing.Point(261, 57);
      this.edtImpSch_LogName.Name = "edtImpSch_LogName";
      this.edtImpSch_LogName.Size = new System.Drawing.Size(304, 20);
      this.edtImpSch_LogName.TabIndex = 6;
      // 
      // label89
      // 
      this.label89.AutoSize = true;
      this.label89.Location = new System.Drawing.Point(204, 61);
      this.label89.Name = "label89";
      this.label89.Size = new System.Drawing.Size(41, 13);
      this.label89.TabIndex = 45;
      this.label89.Text = "Log file";
      // 
      // ckbImpSch_FlashBack
      // 
      this.ckbImpSch_FlashBack.AutoSize = true;
      this.ckbImpSch_FlashBack.Checked = true;
      this.ckbImpSch_FlashBack.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ckbImpSch_FlashBack.Location = new System.Drawing.Point(11, 58);
      this.ckbImpSch_FlashBack.Name = "ckbImpSch_FlashBack";
      this.ckbImpSch_FlashBack.Size = new System.Drawing.Size(106, 17);
      this.ckbImpSch_FlashBack.TabIndex = 2;
      this.ckbImpSch_FlashBack.Text = "Consistent import";
      this.ttp.SetToolTip(this.ckbImpSch_FlashBack, resources.GetString("ckbImpSch_FlashBack.ToolTip"));
      this.ckbImpSch_FlashBack.UseVisualStyleBackColor = true;
      // 
      // cbxImpSch_DbLink
      // 
      this.cbxImpSch_DbLink.ColumnWidths = "0;150;200;150";
      this.cbxImpSch_DbLink.DisplayMember = "";
      this.cbxImpSch_DbLink.DropDownWidth = 500;
      this.cbxImpSch_DbLink.Location = new System.Drawing.Point(11, 34);
      this.cbxImpSch_DbLink.MaxDropDownItems = 50;
      this.cbxImpSch_DbLink.MinimumSize = new System.Drawing.Size(120, 21);
      this.cbxImpSch_DbLink.Name = "cbxImpSch_DbLink";
      this.cbxImpSch_DbLink.RefreshButtonVisible = false;
      this.cbxImpSch_DbLink.SelectedIndex = -1;
      this.cbxImpSch_DbLink.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxImpSch_DbLink.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxImpSch_DbLink.Size = new System.Drawing.Size(171, 21);
      this.cbxImpSch_DbLink.Sorted = false;
      this.cbxImpSch_DbLink.TabIndex = 1;
      this.cbxImpSch_DbLink.Table = null;
      this.cbxImpSch_DbLink.ValueMember = "";
      // 
      // rbImpSch_SrcFile
      // 
      this.rbImpSch_SrcFile.AutoSize = true;
      this.rbImpSch_SrcFile.Location = new System.Drawing.Point(204, 15);
      this.rbImpSch_SrcFile.Name = "rbImpSch_SrcFile";
      this.rbImpSch_SrcFile.Size = new System.Drawing.Size(131, 17);
      this.rbImpSch_SrcFile.TabIndex = 4;
      this.rbImpSch_SrcFile.TabStop = true;
      this.rbImpSch_SrcFile.Text = "Import from a dump file";
      this.rbImpSch_SrcFile.UseVisualStyleBackColor = true;
      // 
      // rbImpSch_SrcLink
      // 
      this.rbImpSch_SrcLink.AutoSize = true;
      this.rbImpSch_SrcLink.Location = new System.Drawing.Point(11, 15);
      this.rbImpSch_SrcLink.Name = "rbImpSch_SrcLink";
      this.rbImpSch_SrcLink.Size = new System.Drawing.Size(138, 17);
      this.rbImpSch_SrcLink.TabIndex = 0;
      this.rbImpSch_SrcLink.TabStop = true;
      this.rbImpSch_SrcLink.Text = "Import over network link";
      this.rbImpSch_SrcLink.UseVisualStyleBackColor = true;
      // 
      // label90
      // 
      this.label90.AutoSize = true;
      this.label90.Location = new System.Drawing.Point(204, 84);
      this.label90.Name = "label90";
      this.label90.Size = new System.Drawing.Size(52, 13);
      this.label90.TabIndex = 35;
      this.label90.Text = "Directory:";
      // 
      // cbxImpSch_DmpDir
      // 
      this.cbxImpSch_DmpDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cbxImpSch_DmpDir.ColumnWidths = "150;30;200";
      this.cbxImpSch_DmpDir.DisplayMember = "";
      this.cbxImpSch_DmpDir.DropDownWidth = 380;
      this.cbxImpSch_DmpDir.Location = new System.Drawing.Point(261, 80);
      this.cbxImpSch_DmpDir.MaxDropDownItems = 50;
      this.cbxImpSch_DmpDir.MinimumSize = new System.Drawing.Size(120, 21);
      this.cbxImpSch_DmpDir.Name = "cbxImpSch_DmpDir";
      this.cbxImpSch_DmpDir.RefreshButtonVisible = false;
      this.cbxImpSch_DmpDir.SelectedIndex = -1;
      this.cbxImpSch_DmpDir.SelectionColorDark = System.Drawing.Color.Black;
      this.cbxImpSch_DmpDir.SelectionColorLight = System.Drawing.Color.Blue;
      this.cbxImpSch_DmpDir.Size = new System.Drawing.Size(304, 21);
      this.cbxImpSch_DmpDir.Sorted = true;
      this.cbxImpSch_DmpDir.TabIndex = 7;
      this.cbxImpSch_DmpDir.Table = null;
      this.cbxImpSch_DmpDir.ValueMember = "";
      // 
      // edtImpSch_DmpName
      // 
      this.edtImpSch_DmpName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.edtImpSch_DmpName.Location = new System.Drawing.Point(261, 34);
      this.edtImpSch_DmpName.Name = "edtImpSch_DmpName";
      this.edtImpSch_DmpName.Size = new System.Drawing.Size(304, 20);
      this.edtImpSch_DmpName.TabIndex = 5;
      // 
      // label94
      // 
      this.label94.AutoSize = true;
      this.label94.Location = new System.Drawing.Point(204, 38);
      this.label94.Name = "label94";
      this.label94.Size = new System.Drawing.Size(51, 13);
      this.label94.TabIndex = 38;
      this.label94.Text = "Dump file";
      // 
      // ttp
      // 
      this.ttp.AutoPopDelay = 32767;
      this.ttp.InitialDelay = 500;
      this.ttp.ReshowDelay = 100;
      this.ttp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.ttp.ToolTipTitle = "Job Creation Wizard";
      this.ttp.UseAnimation = false;
      this.ttp.Popup += new System.Windows.Forms.PopupEventHandler(this.ttp_Popup);
      // 
      // plsLiteVersion
      // 
      this.plsLiteVersion.Animating = false;
      this.plsLiteVersion.PulseMaxLevel = ((uint)(80u));
      this.plsLiteVersion.PulseSpeed = ((uint)(20000u));
      this.plsLiteVersion.PulseType = ZenriLia.PulseManager.PulseTypeEnum.UpDown;
      // 
      // plsErrIndicator
      // 
      this.plsErrIndicator.Animating = false;
      this.plsErrIndicator.PulseMaxLevel = ((uint)(80u));
      this.plsErrIndicator.PulseSpeed = ((uint)(15000u));
      this.plsErrIndicator.PulseType = ZenriLia.PulseManager.PulseTypeEnum.UpDown;
      // 
      // JobCreationForm
      // 
      this.AcceptButton = this.btnDone;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(782, 498);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.DoubleBuffered = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(790, 525);
      this.Name = "JobCreationForm";
      this.Text = "Create DataPump job";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JobCreationForm_FormClosing);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.wizPages.ResumeLayout(false);
      this.pgOperations.ResumeLayout(false);
      this.gbxCompatibility.ResumeLayout(false);
      this.gbxCompatibility.PerformLayout();
      this.gbxMode.ResumeLayout(false);
      this.gbxMode.PerformLayout();
      this.gbxOperation.ResumeLayout(false);
      this.gbxOperation.PerformLayout();
      this.pgDetails.ResumeLayout(false);
      this.pgDetails.PerformLayout();
      this.groupBox20.ResumeLayout(false);
      this.groupBox20.PerformLayout();
      this.gbxOraAppEdition.ResumeLayout(false);
      this.gbxOraAppEdition.PerformLayout();
      this.pgFiles.ResumeLayout(false);
      this.splDataFileGrid.Panel1.ResumeLayout(false);
      this.splDataFileGrid.Panel2.ResumeLayout(false);
      this.splDataFileGrid.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDataFiles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDataFiles)).EndInit();
      this.pnlDataFileOps.ResumeLayout(false);
      this.gbxDataFile.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      this.panel6.PerformLayout();
      this.panel5.ResumeLayout(false);
      this.panel5.PerformLayout();
      this.panel7.ResumeLayout(false);
      this.pgMdFilter.ResumeLayout(false);
      this.splitContainer5.Panel1.ResumeLayout(false);
      this.splitContainer5.Panel2.ResumeLayout(false);
      this.splitContainer5.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.splitContainer7.Panel1.ResumeLayout(false);
      this.splitContainer7.Panel2.ResumeLayout(false);
      this.splitContainer7.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvMdFilter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsMetaFilters)).EndInit();
      this.panel9.ResumeLayout(false);
      this.panel9.PerformLayout();
      this.pgDtFilter.ResumeLayout(false);
      this.splitContainer4.Panel1.ResumeLayout(false);
      this.splitContainer4.Panel1.PerformLayout();
      this.splitContainer4.Panel2.ResumeLayout(false);
      this.splitContainer4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDtFilter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDataFilters)).EndInit();
      this.pgDtRemap.ResumeLayout(false);
      this.panel12.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvDtRemap)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsDataRemaps)).EndInit();
      this.pnlPgDtRemap_Controls.ResumeLayout(false);
      this.pnlPgDtRemap_Controls.PerformLayout();
      this.pgMdRemap.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel1.PerformLayout();
      this.splitContainer2.Panel2.ResumeLayout(false);
      this.splitContainer2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvMdRemap)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsMetaRemaps)).EndInit();
      this.pgMdTransf.ResumeLayout(false);
      this.splitContainer3.Panel1.ResumeLayout(false);
      this.splitContainer3.Panel2.ResumeLayout(false);
      this.splitContainer3.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.pnlMdTransf_OID.ResumeLayout(false);
      this.pnlMdTransf_OID.PerformLayout();
      this.pnlMdTransf_Storage.ResumeLayout(false);
      this.pnlMdTransf_Storage.PerformLayout();
      this.pnlMdTransf_PctSpace.ResumeLayout(false);
      this.pnlMdTransf_PctSpace.PerformLayout();
      this.pnlMdTransf_SegAttr.ResumeLayout(false);
      this.pnlMdTransf_SegAttr.PerformLayout();
      this.panel13.ResumeLayout(false);
      this.panel13.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvMdTransf)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsMetaTransfs)).EndInit();
      this.pgParams.ResumeLayout(false);
      this.panel10.ResumeLayout(false);
      this.gbxParams_DataOpts.ResumeLayout(false);
      this.gbxParams_DataOpts.PerformLayout();
      this.gbxParams_TTS.ResumeLayout(false);
      this.gbxParams_TTS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvParamsDataFiles)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsParamsDataFiles)).EndInit();
      this.gbxParams_Meta.ResumeLayout(false);
      this.gbxParams_Meta.PerformLayout();
      this.gbxParams_Fb.ResumeLayout(false);
      this.gbxParams_Fb.PerformLayout();
      this.gbxParams_Est.ResumeLayout(false);
      this.gbxParams_Est.PerformLayout();
      this.pgEncrypt.ResumeLayout(false);
      this.gbxEncrypt_Mode.ResumeLayout(false);
      this.gbxEncrypt_Mode.PerformLayout();
      this.gbxEncrypt_Alg.ResumeLayout(false);
      this.gbxEncrypt_Alg.PerformLayout();
      this.gbxEncrypt_Enc.ResumeLayout(false);
      this.gbxEncrypt_Enc.PerformLayout();
      this.pgCluster.ResumeLayout(false);
      this.pgCluster.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtClust_ParallelDegree)).EndInit();
      this.pgTrace.ResumeLayout(false);
      this.pgTrace.PerformLayout();
      this.pgConsist.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvConsist)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsConsistency)).EndInit();
      this.pgCmdLine.ResumeLayout(false);
      this.pgCmdLine.PerformLayout();
      this.panel8.ResumeLayout(false);
      this.panel8.PerformLayout();
      this.pgJobElm.ResumeLayout(false);
      this.pgJobElm.PerformLayout();
      this.pgWzExpTables.ResumeLayout(false);
      this.groupBox9.ResumeLayout(false);
      this.groupBox9.PerformLayout();
      this.groupBox8.ResumeLayout(false);
      this.groupBox8.PerformLayout();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.pgWzImpTables.ResumeLayout(false);
      this.groupBox6.ResumeLayout(false);
      this.groupBox6.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.pgWzExpSchemas.ResumeLayout(false);
      this.groupBox13.ResumeLayout(false);
      this.groupBox13.PerformLayout();
      this.groupBox10.ResumeLayout(false);
      this.groupBox11.ResumeLayout(false);
      this.groupBox11.PerformLayout();
      this.groupBox12.ResumeLayout(false);
      this.groupBox12.PerformLayout();
      this.pgWzImpSchemas.ResumeLayout(false);
      this.groupBox18.ResumeLayout(false);
      this.groupBox18.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvImpSch_Map)).EndInit();
      this.groupBox17.ResumeLayout(false);
      this.groupBox15.ResumeLayout(false);
      this.groupBox15.PerformLayout();
      this.groupBox16.ResumeLayout(false);
      this.groupBox16.PerformLayout();
      this.groupBox14.ResumeLayout(false);
      this.groupBox14.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
