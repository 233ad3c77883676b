/*
 * Drives the signature page hosted in a form through four steps, checking the SIGNATUREINFO table
 * after each one through signatories. The steps are an empty save, adding a signatory with a
 * generated image, editing that signatory through the signature list, and deleting it.
 */
using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using dranolix;
using swc_gui;
using swc_gui.Enterprize;
using Xunit;
using zenrevel;

namespace swc_tests
{
    public class SignatureTests : ProgramFolder
    {
        /// <summary>
        /// Reads every row of SIGNATUREINFO fresh from the log database, so each assertion sees
        /// what the page has committed.
        /// </summary>
        private DataTable signatories()
        {
            return SQLiteHelper.Select(Program.logConnectionString, "SELECT * FROM SIGNATUREINFO");
        }

        [Fact]
        public void SignatoryIsAddedChangedAndDeletedWithAnImageUnder50000Bytes()
        {
            Program.Current_Unit = createUnit();
            Program.rdbDao.insRDBTitle(new RDBTitleModel { TITLE_CODE = "003", TAXPAYER_TYPE = "1", DESCRIPTION = "นาย" });
            string imageFile = Path.Combine(folder, "sign.bmp");
            // Seed 1 makes the noise, and so the file, the same on every run. Random pixels
            // compress poorly, and 90000 of them put the BMP far above 50000 bytes.
            Random random = new Random(1);
            using (Bitmap bitmap = new Bitmap(300, 300))
            {
                for (int x = 0; x < 300; x++)
                    for (int y = 0; y < 300; y++)
                        bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                bitmap.Save(imageFile, ImageFormat.Bmp);
            }

            using (Form host = new Form())
            {
                ucSignature page = showPage<ucSignature>(host);
                page.loadData();
                Button save = field<Button>(page, "btnSave");
                // Saving before any field is filled gives a single prompt and writes no row.
                Assert.Single(answer(DialogResult.OK, save.PerformClick));
                Assert.Equal(0, signatories().Rows.Count);

                field<ComboBox>(page, "cboTitle").SelectedValue = "003";
                field<TextBox>(page, "txtFirstName").Text = "สมชาย";
                field<TextBox>(page, "txtJobPosition").Text = "กรรมการ";
                // loadImage is private, so it is called through reflection with the generated
                // file's path.
                typeof(ucSignature).GetMethod("loadImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { imageFile });
                answer(DialogResult.OK, save.PerformClick);

                DataRow row = signatories().Rows[0];
                Assert.Equal("นาย", row["TITLE_NAME"]);
                Assert.Equal("1", row["FILE_STATUS"]);
                Assert.Equal(folder + Path.DirectorySeparatorChar, row["FILE_PATH"]);
                Assert.Equal("sign.bmp", row["FILE_NAME"]);
                // FILE_SIZE keeps the original file's length, while the stored bytes below must
                // fit within 1 to 50000.
                Assert.Equal(new FileInfo(imageFile).Length, Convert.ToInt64(row["FILE_SIZE"]));
                Assert.InRange(((byte[])row["SIGNATURE_IMAGE"]).Length, 1, 50000);

                ComboBox list = field<ComboBox>(page, "cboSignature");
                Assert.Equal(2, list.Items.Count);
                // Moving the selection away and back makes the page load the saved signatory,
                // which the job position check confirms.
                list.SelectedIndex = 0;
                list.SelectedIndex = 1;
                Assert.Equal("กรรมการ", field<TextBox>(page, "txtJobPosition").Text);
                field<TextBox>(page, "txtSurName").Text = "ใจดี";
                answer(DialogResult.OK, save.PerformClick);
                // Assert.Single shows that the second save updated the existing row rather than
                // adding another.
                Assert.Equal("ใจดี", Assert.Single(signatories().Rows.Cast<DataRow>())["SURNAME"]);

                answer(DialogResult.Yes, field<Button>(page, "btnDelete").PerformClick);
                Assert.Equal(0, signatories().Rows.Count);
                Assert.Single(list.Items);
            }
        }
    }
}
