/*
 * Shows a table of the 100 two-digit years, each with an amount added to it to form a four-digit
 * year, and lets the user apply one of the offered amounts to the selected rows. UpdateData(false)
 * fills the table from the ConvertYearInteger array of FenvinixVolSystem.ThisSystem.ThisSettings.
 * UpdateData(true) writes the added amounts back to Ebcdic.ThisSettings.ConvertYear as a
 * space-separated string. Row background colors show which of the offered amounts each row uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
    public partial class UcYear : UserControl
    {
        public UcYear()
        {
            InitializeComponent();
        }

        private void UcYear_Load(object sender, EventArgs e)
        {
            lvYear.View = View.Details;
            lvYear.GridLines = true;
            lvYear.HideSelection = false;
            lvYear.FullRowSelect = true;
            // Entry 0 is a prompt, which the change handler ignores and returns to after applying
            // an amount.
            cboYear.Items.AddRange(new string[] { "選択してください", "1900", "1925", "1988", "2000" });
            cboYear.SelectedIndex = 0;
            lvYear.Columns.Add("2桁年", 64, HorizontalAlignment.Left);
            lvYear.Columns.Add("加算年", 64, HorizontalAlignment.Center);
            lvYear.Columns.Add("4桁年", 64, HorizontalAlignment.Center);
            UpdateData(false);
            // No row is selected right after loading, so the combo box starts disabled.
            cboYear.Enabled = (lvYear.SelectedItems.Count > 0);
        }

        private void SetYear(ListViewItem item, int nAdd)
        {
            item.SubItems[1].Text = nAdd.ToString("0000");
            // The sum is read back from the formatted text, so row "25" with 1900 gives "1925".
            item.SubItems[2].Text = string.Format("{0:0000}", Convert.ToInt32(item.Text) + Convert.ToInt32(item.SubItems[1].Text));
        }

        private void SetBgColor()
        {
            Color c;

            foreach (ListViewItem item in lvYear.Items)
            {
                c = Color.White;
                // Colors match on the text, so an amount that is not in the offered list leaves
                // the row white.
                switch (item.SubItems[1].Text)
                {
                    case "1900": c = Color.LightBlue; break;
                    case "1925": c = Color.LightCoral; break;
                    case "1988": c = Color.LightCyan; break;
                    case "2000": c = Color.LightGreen; break;
                    default: c = Color.White; break;
                }
                item.BackColor = c;
            }
        }

        private void cboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cboYear.SelectedIndex > 0) &&
                (lvYear.SelectedItems.Count > 0))
            {
                int i = Convert.ToInt32(cboYear.Text);
                foreach (ListViewItem item in lvYear.SelectedItems)
                {
                    SetYear(item, i);
                }
                SetBgColor();
                // Resetting to the prompt fires this handler again, which the SelectedIndex > 0
                // check turns into a no-op, and the same amount can then be picked again.
                cboYear.SelectedIndex = 0;
            }
        }

        private void lvYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboYear.Enabled = (lvYear.SelectedItems.Count > 0);
        }

        public void UpdateData(bool bUpdateData)
        {
            if (bUpdateData)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem item in lvYear.Items)
                {
                    sb.Append(item.SubItems[1].Text);
                    sb.Append(" ");
                }
                // Values follow row order 00 to 99, and each one is followed by a space, including
                // the last.
                Ebcdic.ThisSettings.ConvertYear = sb.ToString();
            }
            else
            {
                int[] ar = FenvinixVolSystem.ThisSystem.ThisSettings.ConvertYearInteger;
                // With fewer than 100 entries the table is left as it was.
                if (ar.Length >= 100)
                {
                    lvYear.Items.Clear();
                    for (int i = 0; i < 100; i++ )
                    {
                        ListViewItem item = lvYear.Items.Add(string.Format("{0:00}", i));
                        item.SubItems.Add(string.Format("{0:0000}", ar[i]));
                        // For example, i = 5 and ar[5] = 2000 give the row "05", "2000", "2005".
                        item.SubItems.Add(string.Format("{0:0000}", i + ar[i]));
                    }
                    SetBgColor();
                }
            }


        }
    }
}
