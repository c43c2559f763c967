/*
 * These tests drive FrmWizard step by step and reach its private fields and methods (next, back
 * and the finish handler) through QCFixture.Field and QCFixture.Call. QCFixture registers a
 * database type and languages and builds a package file. The registration must come before the
 * form is constructed, because construction without it throws QcNotFoundException. The steps run
 * in order: library, package path, package details, component tree, then standards and languages.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QCImportWizard;
using QCImportWizard.Database;
using QCImportWizard.Exceptions;
using WizardBase;
using Xunit;

public class WizardFlowTests
{
    /// <summary>
    /// Invokes the control's private next method to advance one step.
    /// </summary>
    static void next(WizardControl control)
    {
        QCFixture.Call(control, "next");
    }

    [Theory]
    [InlineData("MDB")]
    [InlineData("SQLSERVER")]
    public void NextOpensTheLibraryAndThePackage(string database)
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register(database, "2", "3");
            string package = qc.MakePackage();
            using (FrmWizard wizard = new FrmWizard())
            {
                WizardControl control = QCFixture.Field<WizardControl>(wizard, "wizardControl2");
                next(control);
                Assert.Equal(1, control.CurrentStepIndex);
                Assert.Equal(2, QCFixture.Field<CDatabaseQC>(wizard, "_databaseQC").Normas.Count);

                TextBox path = QCFixture.Field<TextBox>(wizard, "txtPckFileName");
                // The Next button is enabled only while the path names an existing file.
                path.Text = package + ".missing";
                Assert.False(control.NextButtonEnabled);
                path.Text = package;
                Assert.True(control.NextButtonEnabled);

                next(control);
                Assert.Equal(2, control.CurrentStepIndex);
                Assert.Equal("Motors pack", QCFixture.Field<Label>(wizard, "lblNameContent").Text);
                Assert.Equal("ACME", QCFixture.Field<Label>(wizard, "lblManufContent").Text);
                Assert.Equal("Two motors", QCFixture.Field<Label>(wizard, "lblDescrContent").Text);

                next(control);
                TreeView tree = QCFixture.Field<TreeView>(wizard, "trvComponents");
                // The tree has a root "All" whose first child holds the group "Small motors" and
                // then "Motor A". The group's two children are sorted before the comparison, so
                // their own order is not checked.
                TreeNode all = tree.Nodes[0];
                Assert.Equal("All", all.Text);
                TreeNode motors = all.Nodes[0];
                Assert.Equal(new[] { "Small motors", "Motor A" }, motors.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "Contact block", "Motor B" }, motors.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                Assert.Equal(2, motors.Nodes[1].ImageIndex);
                Assert.Equal(0, motors.ImageIndex);

                next(control);
                ComboBox standards = QCFixture.Field<ComboBox>(wizard, "cbStandard");
                ComboBox languages = QCFixture.Field<ComboBox>(wizard, "cmbBoxLangs");
                Assert.Equal(new[] { "ANSI", "IEC" }, standards.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("ANSI", standards.Text);
                Assert.Equal(new[] { "English", "Espanol" }, languages.Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal("Espanol", languages.Text);

                // Back returns to the step before, and again to the one before that.
                QCFixture.Call(control, "back");
                Assert.Equal(3, control.CurrentStepIndex);
                QCFixture.Call(control, "back");
                Assert.Equal(2, control.CurrentStepIndex);

                // Finish removes the unpacked package.
                QCFixture.Call(wizard, "wizardControl2_FinishButtonClick", control, System.EventArgs.Empty);
                Assert.False(Directory.Exists(Path.Combine(Application.StartupPath, "temp")));
            }
        }
    }

    /// <summary>A file that is not a zip fails when unpacked, a package without its database when that loads.</summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ABadPackageEndsOnTheFinalStep(bool notAZip)
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register("MDB", "2");
            // One case writes plain text under a .zip name; the other builds a package that has no
            // database.
            string package = notAZip ? Path.Combine(qc.Folder, "notzip.zip") : qc.MakePackage(withDatabase: false);
            if (notAZip)
                File.WriteAllText(package, "not a zip");
            using (FrmWizard wizard = new FrmWizard())
            {
                WizardControl control = QCFixture.Field<WizardControl>(wizard, "wizardControl2");
                next(control);
                QCFixture.Field<TextBox>(wizard, "txtPckFileName").Text = package;
                next(control);
                // A package without its database unpacks successfully and fails only on the next
                // step, so this case needs one more call.
                if (!notAZip)
                    next(control);
                Assert.Equal(control.WizardSteps.Count - 1, control.CurrentStepIndex);
                Assert.Equal("The package is invalid.", QCFixture.Field<Label>(wizard, "lblFinished").Text);
                Assert.False(control.BackButtonEnabled);
            }
        }
    }

    [Fact]
    public void CheckingCascadesToChildrenAndUpToParents()
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register("MDB", "2");
            string package = qc.MakePackage();
            using (FrmWizard wizard = new FrmWizard())
            {
                WizardControl control = QCFixture.Field<WizardControl>(wizard, "wizardControl2");
                next(control);
                QCFixture.Field<TextBox>(wizard, "txtPckFileName").Text = package;
                next(control);
                next(control);
                TreeNode all = QCFixture.Field<TreeView>(wizard, "trvComponents").Nodes[0];
                TreeNode motors = all.Nodes[0], small = motors.Nodes[0], motorA = motors.Nodes[1];
                // Unchecking the group clears both children (the node check and the item's
                // Marcado), clears its parents up to All, and leaves its sibling Motor A checked.
                small.Checked = false;
                Assert.False(small.Nodes[0].Checked);
                Assert.False(((EItem)small.Nodes[1].Tag).Marcado);
                Assert.False(motors.Checked);
                Assert.False(((EItem)all.Tag).Marcado);
                Assert.True(motorA.Checked);
                // With only one child checked, the group stays unchecked; checking the second
                // child checks it again along with every ancestor.
                small.Nodes[0].Checked = true;
                Assert.False(small.Checked);
                small.Nodes[1].Checked = true;
                Assert.True(small.Checked);
                Assert.True(all.Checked);
                Assert.True(((EItem)motors.Tag).Marcado);
            }
        }
    }
}
