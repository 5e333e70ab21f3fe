 namespace FlightSimAddonTracker
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
		this.lstAirportList = new System.Windows.Forms.ListView();
		this.txtIcao = new System.Windows.Forms.TextBox();
		this.txtCountry = new System.Windows.Forms.TextBox();
		this.txtCity = new System.Windows.Forms.TextBox();
		this.txtName = new System.Windows.Forms.TextBox();
		this.txtRating = new System.Windows.Forms.TextBox();
		this.txtComment = new System.Windows.Forms.TextBox();
		this.txtLat = new System.Windows.Forms.TextBox();
		this.txtLong = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.btnExit = new System.Windows.Forms.Button();
		this.btnSave = new System.Windows.Forms.Button();
		this.btnNew = new System.Windows.Forms.Button();
		this.btnRemove = new System.Windows.Forms.Button();
		this.btnEdit = new System.Windows.Forms.Button();
		this.btnMakeKml = new System.Windows.Forms.Button();
		this.lblAutofill = new System.Windows.Forms.Label();
		this.grpListTools = new System.Windows.Forms.GroupBox();
		this.grpFile = new System.Windows.Forms.GroupBox();
		this.btnAutofill = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOK = new System.Windows.Forms.Button();
		this.grpEditFunctions = new System.Windows.Forms.Panel();
		this.grpListTools.SuspendLayout();
		this.grpFile.SuspendLayout();
		this.grpEditFunctions.SuspendLayout();
		this.SuspendLayout();
		// 
		// lstAirportList
		// 
		this.lstAirportList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.lstAirportList.Location = new System.Drawing.Point(12, 12);
		this.lstAirportList.Name = "lstAirportList";		
		this.lstAirportList.Size = new System.Drawing.Size(750, 375);		
		this.lstAirportList.TabIndex = 18;
		this.lstAirportList.UseCompatibleStateImageBehavior = false;
		this.lstAirportList.View = System.Windows.Forms.View.Details;
		this.lstAirportList.SelectedIndexChanged += new System.EventHandler(this.lstAirportList_SelectedIndexChanged);
		// 
		// txtIcao
		// 
		this.txtIcao.Location = new System.Drawing.Point(12, 393);
		this.txtIcao.Name = "txtIcao";
		this.txtIcao.Size = new System.Drawing.Size(53, 20);
		this.txtIcao.TabIndex = 1;
		this.txtIcao.Leave += new System.EventHandler(this.txtIcao_Leave);
		// 
		// txtCountry
		// 
		this.txtCountry.Location = new System.Drawing.Point(73, 393);
		this.txtCountry.Name = "txtCountry";
		this.txtCountry.Size = new System.Drawing.Size(219, 20);
		this.txtCountry.TabIndex = 2;
		// 
		// txtCity
		// 
		this.txtCity.Location = new System.Drawing.Point(299, 393);
		this.txtCity.Name = "txtCity";
		this.txtCity.Size = new System.Drawing.Size(219, 20);
		this.txtCity.TabIndex = 3;
		// 
		// txtName
		// 
		this.txtName.Location = new System.Drawing.Point(525, 393);
		this.txtName.Name = "txtName";
		this.txtName.Size = new System.Drawing.Size(237, 20);
		this.txtName.TabIndex = 4;
		// 
		// txtRating
		// 
		this.txtRating.Location = new System.Drawing.Point(299, 427);
		this.txtRating.Name = "txtRating";
		this.txtRating.Size = new System.Drawing.Size(77, 20);
		this.txtRating.TabIndex = 5;
		// 
		// txtComment
		// 
		this.txtComment.Location = new System.Drawing.Point(299, 453);
		this.txtComment.Name = "txtComment";
		this.txtComment.Size = new System.Drawing.Size(219, 20);
		this.txtComment.TabIndex = 6;
		// 
		// txtLat
		// 
		this.txtLat.Location = new System.Drawing.Point(299, 480);
		this.txtLat.Name = "txtLat";
		this.txtLat.Size = new System.Drawing.Size(219, 20);
		this.txtLat.TabIndex = 7;
		// 
		// txtLong
		// 
		this.txtLong.Location = new System.Drawing.Point(299, 510);
		this.txtLong.Name = "txtLong";
		this.txtLong.Size = new System.Drawing.Size(219, 20);
		this.txtLong.TabIndex = 8;
		// 
		// label1
		// 
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(237, 430);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(38, 13);
		this.label1.TabIndex = 3;
		this.label1.Text = "Rating";
		// 
		// label2
		// 
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(237, 456);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(51, 13);
		this.label2.TabIndex = 3;
		this.label2.Text = "Comment";
		// 
		// label3
		// 
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(237, 483);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(45, 13);
		this.label3.TabIndex = 3;
		this.label3.Text = "Latitude";
		// 
		// label4
		// 
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(237, 513);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(54, 13);
		this.label4.TabIndex = 3;
		this.label4.Text = "Longitude";
		// 
		// btnExit
		// 
		this.btnExit.Location = new System.Drawing.Point(18, 109);
		this.btnExit.Name = "btnExit";
		this.btnExit.Size = new System.Drawing.Size(135, 35);
		this.btnExit.TabIndex = 17;
		this.btnExit.Text = "Exit";
		this.btnExit.UseVisualStyleBackColor = true;
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		// 
		// btnSave
		// 
		this.btnSave.Location = new System.Drawing.Point(18, 21);
		this.btnSave.Name = "btnSave";
		this.btnSave.Size = new System.Drawing.Size(135, 35);
		this.btnSave.TabIndex = 15;
		this.btnSave.Text = "Save";
		this.btnSave.UseVisualStyleBackColor = true;
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		// 
		// btnNew
		// 
		this.btnNew.Location = new System.Drawing.Point(18, 109);
		this.btnNew.Name = "btnNew";
		this.btnNew.Size = new System.Drawing.Size(135, 35);
		this.btnNew.TabIndex = 14;
		this.btnNew.Text = "New";
		this.btnNew.UseVisualStyleBackColor = true;
		this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
		// 
		// btnRemove
		// 
		this.btnRemove.Location = new System.Drawing.Point(17, 67);
		this.btnRemove.Name = "btnRemove";
		this.btnRemove.Size = new System.Drawing.Size(135, 35);
		this.btnRemove.TabIndex = 13;
		this.btnRemove.Text = "Remove";
		this.btnRemove.UseVisualStyleBackColor = true;
		this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
		// 
		// btnEdit
		// 
		this.btnEdit.Location = new System.Drawing.Point(17, 21);
		this.btnEdit.Name = "btnEdit";
		this.btnEdit.Size = new System.Drawing.Size(135, 35);
		this.btnEdit.TabIndex = 12;
		this.btnEdit.Text = "Edit";
		this.btnEdit.UseVisualStyleBackColor = true;
		this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
		// 
		// btnMakeKml
		// 
		this.btnMakeKml.Location = new System.Drawing.Point(18, 67);
		this.btnMakeKml.Name = "btnMakeKml";
		this.btnMakeKml.Size = new System.Drawing.Size(135, 35);
		this.btnMakeKml.TabIndex = 16;
		this.btnMakeKml.Text = "Export to Google Earth";
		this.btnMakeKml.UseVisualStyleBackColor = true;
		this.btnMakeKml.Click += new System.EventHandler(this.btnMakeKml_Click);
		// 
		// lblAutofill
		// 
		this.lblAutofill.AutoSize = true;
		this.lblAutofill.Location = new System.Drawing.Point(394, 430);
		this.lblAutofill.Name = "lblAutofill";
		this.lblAutofill.Size = new System.Drawing.Size(37, 13);
		this.lblAutofill.TabIndex = 3;
		this.lblAutofill.Text = "Status";
		// 
		// grpListTools
		// 
		this.grpListTools.Controls.Add(this.btnNew);
		this.grpListTools.Controls.Add(this.btnEdit);
		this.grpListTools.Controls.Add(this.btnRemove);
		this.grpListTools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.grpListTools.Location = new System.Drawing.Point(12, 419);
		this.grpListTools.Name = "grpListTools";
		this.grpListTools.Size = new System.Drawing.Size(169, 161);
		this.grpListTools.TabIndex = 20;
		this.grpListTools.TabStop = false;
		// 
		// grpFile
		// 
		this.grpFile.Controls.Add(this.btnSave);
		this.grpFile.Controls.Add(this.btnExit);
		this.grpFile.Controls.Add(this.btnMakeKml);
		this.grpFile.Location = new System.Drawing.Point(593, 419);
		this.grpFile.Name = "grpFile";
		this.grpFile.Size = new System.Drawing.Size(169, 161);
		this.grpFile.TabIndex = 22;
		this.grpFile.TabStop = false;
		// 
		// btnAutofill
		// 
		this.btnAutofill.Location = new System.Drawing.Point(12, 5);
		this.btnAutofill.Name = "btnAutofill";
		this.btnAutofill.Size = new System.Drawing.Size(85, 35);
		this.btnAutofill.TabIndex = 9;
		this.btnAutofill.Text = "Autofill";
		this.btnAutofill.UseVisualStyleBackColor = true;
		this.btnAutofill.Click += new System.EventHandler(this.btnGetFromURL_Click);
		// 
		// btnCancel
		// 
		this.btnCancel.Location = new System.Drawing.Point(108, 5);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(85, 35);
		this.btnCancel.TabIndex = 10;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnOK
		// 
		this.btnOK.Location = new System.Drawing.Point(204, 5);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(85, 35);
		this.btnOK.TabIndex = 11;
		this.btnOK.Text = "OK";
		this.btnOK.UseVisualStyleBackColor = true;
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// grpEditFunctions
		// 
		this.grpEditFunctions.Controls.Add(this.btnOK);
		this.grpEditFunctions.Controls.Add(this.btnCancel);
		this.grpEditFunctions.Controls.Add(this.btnAutofill);
		this.grpEditFunctions.Location = new System.Drawing.Point(228, 540);
		this.grpEditFunctions.Name = "grpEditFunctions";
		this.grpEditFunctions.Size = new System.Drawing.Size(307, 44);
		this.grpEditFunctions.TabIndex = 24;
		// 
		// Form1
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(774, 589);
		this.ControlBox = false;
		this.Controls.Add(this.grpEditFunctions);
		this.Controls.Add(this.grpFile);
		this.Controls.Add(this.grpListTools);
		this.Controls.Add(this.lblAutofill);
		this.Controls.Add(this.label4);
		this.Controls.Add(this.label3);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.txtCity);
		this.Controls.Add(this.txtCountry);
		this.Controls.Add(this.txtLong);
		this.Controls.Add(this.txtLat);
		this.Controls.Add(this.txtComment);
		this.Controls.Add(this.txtRating);
		this.Controls.Add(this.txtIcao);
		this.Controls.Add(this.lstAirportList);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.Name = "Form1";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Flight Simulation Add-On Tracker V1.0";
		this.grpListTools.ResumeLayout(false);
		this.grpFile.ResumeLayout(false);
		this.grpEditFunctions.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lstAirportList;
        private System.Windows.Forms.TextBox txtIcao;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtRating;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.TextBox txtLat;
        private System.Windows.Forms.TextBox txtLong;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnMakeKml;
        private System.Windows.Forms.Label lblAutofill;
        private System.Windows.Forms.GroupBox grpListTools;
        private System.Windows.Forms.GroupBox grpFile;
        private System.Windows.Forms.Button btnAutofill;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel grpEditFunctions;
    }
}
