namespace ZenneRa
{
    partial class frmTraining
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.lstUsers = new System.Windows.Forms.ListBox();
            this.dgvTypes = new System.Windows.Forms.DataGridView();
            this.lblTypeID = new System.Windows.Forms.Label();
            this.dgvCourses = new System.Windows.Forms.DataGridView();
            this.lblCourseID = new System.Windows.Forms.Label();
            this.lblPartNumber = new System.Windows.Forms.Label();
            this.txtPartNumber = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.chkSerialised = new System.Windows.Forms.CheckBox();
            this.chkNonStock = new System.Windows.Forms.CheckBox();
            this.chkNotTally = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.chkActive.Bounds = new System.Drawing.Rectangle(12, 12, 180, 24);
            this.chkActive.Checked = true;
            this.chkActive.Text = "Active users";
            this.chkActive.CheckedChanged += new System.EventHandler(this.chkActive_CheckedChanged);
            this.lstUsers.Bounds = new System.Drawing.Rectangle(12, 40, 180, 310);
            this.lstUsers.DisplayMember = "Username";
            this.dgvTypes.Bounds = new System.Drawing.Rectangle(204, 12, 220, 140);
            this.dgvTypes.AllowUserToAddRows = false;
            this.dgvTypes.ReadOnly = true;
            this.dgvTypes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTypes.SelectionChanged += new System.EventHandler(this.dgvTypes_SelectionChanged);
            this.lblTypeID.Bounds = new System.Drawing.Rectangle(204, 156, 220, 20);
            this.dgvCourses.Bounds = new System.Drawing.Rectangle(204, 184, 220, 140);
            this.dgvCourses.AllowUserToAddRows = false;
            this.dgvCourses.ReadOnly = true;
            this.dgvCourses.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCourses.SelectionChanged += new System.EventHandler(this.dgvCourses_SelectionChanged);
            this.lblCourseID.Bounds = new System.Drawing.Rectangle(204, 328, 220, 20);
            this.lblPartNumber.Bounds = new System.Drawing.Rectangle(436, 12, 180, 20);
            this.lblPartNumber.Text = "Part number";
            this.txtPartNumber.Bounds = new System.Drawing.Rectangle(436, 34, 180, 24);
            this.lblDescription.Bounds = new System.Drawing.Rectangle(436, 64, 180, 20);
            this.lblDescription.Text = "Description";
            this.txtDescription.Bounds = new System.Drawing.Rectangle(436, 86, 180, 24);
            this.cboType.Bounds = new System.Drawing.Rectangle(436, 120, 180, 24);
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Items.AddRange(new object[] { "TRAININGTYPE", "COURSES", "BOOKS" });
            this.cboType.SelectedIndex = 0;
            this.chkSerialised.Bounds = new System.Drawing.Rectangle(436, 154, 180, 24);
            this.chkSerialised.Text = "Serialised";
            this.chkNonStock.Bounds = new System.Drawing.Rectangle(436, 180, 180, 24);
            this.chkNonStock.Text = "Non-stock";
            this.chkNotTally.Bounds = new System.Drawing.Rectangle(436, 206, 180, 24);
            this.chkNotTally.Text = "Not tally";
            this.btnAdd.Bounds = new System.Drawing.Rectangle(436, 240, 100, 28);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.lblStatus.Bounds = new System.Drawing.Rectangle(12, 360, 604, 20);
            this.ClientSize = new System.Drawing.Size(628, 390);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.chkActive, this.lstUsers, this.dgvTypes, this.lblTypeID,
                this.dgvCourses, this.lblCourseID, this.lblPartNumber, this.txtPartNumber, this.lblDescription, this.txtDescription,
                this.cboType, this.chkSerialised, this.chkNonStock, this.chkNotTally, this.btnAdd, this.lblStatus });
            this.Name = "frmTraining";
            this.Text = "Training Setup";
            this.Load += new System.EventHandler(this.frmTraining_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.ListBox lstUsers;
        private System.Windows.Forms.DataGridView dgvTypes;
        private System.Windows.Forms.Label lblTypeID;
        private System.Windows.Forms.DataGridView dgvCourses;
        private System.Windows.Forms.Label lblCourseID;
        private System.Windows.Forms.Label lblPartNumber;
        private System.Windows.Forms.TextBox txtPartNumber;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.CheckBox chkSerialised;
        private System.Windows.Forms.CheckBox chkNonStock;
        private System.Windows.Forms.CheckBox chkNotTally;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblStatus;
    }
}
