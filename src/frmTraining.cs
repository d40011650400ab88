/*
 * Makes sure the training code groups exist, then fills the form's user list and its type and
 * course grids. On load, clsTraining's check for each group is called and, when it returns false,
 * the matching insert runs; each of the three sub-groups inserted that way also gets a link call
 * to TRAINING. Users are reloaded whenever the Active box changes. Selecting a grid row shows the
 * ID that clsTraining gives for that row's name, and Add inserts an item and then its warehouse
 * row.
 */
using System;
using ZenneRa.Classes;

namespace ZenneRa
{
    public partial class frmTraining : DevExpress.XtraEditors.XtraForm
    {
        public frmTraining()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the training codes that are missing, links each new type row to the TRAINING group,
        /// then fills the lists.
        /// </summary>
        private void frmTraining_Load(object sender, EventArgs e)
        {
            if (!clsTraining.CheckifTRGroupExist())
                clsTraining.InsertTRAININGGroup();
            // A sub-group that already exists gets no link call, so a missing link row for it is
            // not added here.
            if (!clsTraining.CheckifTypeGroupExist())
            {
                clsTraining.InsertTYPEGroup();
                clsTraining.InsertGTLinks("TRAINING", "TRAININGTYPE");
            }
            if (!clsTraining.CheckifCourseGroupExist())
            {
                clsTraining.InsertCOURSEGroup();
                clsTraining.InsertGTLinks("TRAINING", "COURSES");
            }
            if (!clsTraining.CheckifBOOKSGroupExist())
            {
                clsTraining.InsertBOOKSGroup();
                clsTraining.InsertGTLinks("TRAINING", "BOOKS");
            }
            LoadUsers();
            dgvTypes.DataSource = clsTraining.GetTRTypes();
            dgvCourses.DataSource = clsTraining.GetCourseList();
        }

        private void LoadUsers()
        {
            clsTraining.UserLists = clsTraining.GetUserList(chkActive.Checked);
            lstUsers.DataSource = clsTraining.UserLists;
        }

        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            LoadUsers();
        }

        private void dgvTypes_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null in an empty grid, and the label then keeps its earlier text.
            var type = dgvTypes.CurrentRow?.DataBoundItem as clsTraining.TRTypeDetail;
            if (type != null)
                lblTypeID.Text = "Type ID: " + clsTraining.GetTRTypeID(type.TRType);
        }

        private void dgvCourses_SelectionChanged(object sender, EventArgs e)
        {
            var course = dgvCourses.CurrentRow?.DataBoundItem as clsTraining.TRCourseDetails;
            if (course != null)
                lblCourseID.Text = "Course ID: " + clsTraining.GetTRCourseID(course.Course);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                clsTraining.InsertTrainingItems(txtPartNumber.Text, txtDescription.Text, chkSerialised.Checked, chkNonStock.Checked,
                    cboType.Text, chkNotTally.Checked);
                // Runs only if the item insert did not throw; if this call throws, the item stays
                // added and the label shows the error.
                clsTraining.InsertTRItemToWH(txtPartNumber.Text);
                lblStatus.Text = txtPartNumber.Text + " added.";
            }
            catch (Exception ex)
            {
                lblStatus.Text = ex.Message;
            }
        }
    }
}
