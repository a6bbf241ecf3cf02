/*
 * Dialog for adding, editing and deleting a named location with longitude and latitude, stored
 * through Configure together with an offset from Extreme.GetExtreme. One static instance is reused
 * through CreateFrom, which opens it in add mode (Save shown) or in edit mode (Edit and Delete
 * shown, fields filled). The static disValue holds the record that Edit and Delete act on;
 * CreateFrom, the plus button and the combo box set it. Only the plus button fills listdis, which
 * the combo box and the edit name check read, so it must run before either of them.
 */
namespace StdTimeCtrlBoard
{

    using System.Windows.Forms;
    using System.Collections.Generic;
    using StdTimeCtrlBoard.Helper;
    using StdTimeCtrlBoard.Properties;
    using System.Linq;
    using Ellatro.Common20.Collections;
    using System;
    public partial class LocationCZ : Form
    {
        /// <summary>
        /// Single dialog shared by all callers; it is replaced only when it is missing or disposed.
        /// </summary>
        private static LocationCZ instance;

        private static DISLocation disValue;

        private static List<DISLocation> listdis;

        public LocationCZ()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Adds a new location: after validation the offset is computed from the parsed coordinates
        /// at a fixed date, and the name must not match any stored name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Configure config = new Configure();
            if (yanzhen())//验证
            {
                int offser = Extreme.GetExtreme(DateTime.Parse("2017-12-23"), double.Parse(txt_longitude.Text.Trim()), double.Parse(txt_latitude.Text.Trim()));
               

                List<DISLocation> listDis = config.GetPosition();
                // Names are compared exactly after trimming, so "Home" and "home" can both be
                // stored; on a clash the dialog stays open for correction.
                var SiLocation = listDis.Where(p => p.Name == this.txt_locationName.Text.Trim()).FirstOrDefault();
                if (SiLocation == null)
                {
                    config.SetPosition(txt_locationName.Text.Trim(),txt_longitude.Text.Trim(), txt_latitude.Text.Trim(),offser.ToString());
                    MessageBox.Show("OK");
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Location Name Cannot repeat");
                }
            }
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure with its message, so each click
        /// reports only one problem.
        /// </summary>
        private bool yanzhen()
        {
            if(this.txt_locationName.Text.Trim() ==string.Empty)
            {
                MessageBox.Show("Location Name is not null");
                return false;
            }
            else if (this.txt_longitude.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Longitude is not null");
                return false;
            }
            else if (this.txt_latitude.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Latitude is not null");
                return false;
            }
            else if(System.Text.Encoding.Default.GetByteCount(this.txt_locationName.Text.Trim()) >16)
            {
                // Reached when the trimmed name exceeds 16 bytes in the system's default ANSI
                // encoding, where a two-byte character uses two of them.
                MessageBox.Show("Location Name Up to 16 letters or 8 characters");
                return false;
            }
            else if (!panbool(this.txt_longitude.Text.Trim()))
            {
                // Reached when the text does not parse; the parse test comes before the range
                // check so double.Parse there never throws, and "abc" and "200" get the same
                // message.
                MessageBox.Show("Longitude between -180 to 180");
                return false;
            }
            else if (double.Parse(this.txt_longitude.Text.Trim()) < -180 || double.Parse(this.txt_longitude.Text.Trim()) > 180)
            {
                MessageBox.Show("Longitude between -180 to 180");
                return false;
            }
            else if (!panbool(this.txt_latitude.Text.Trim()))
            {
                MessageBox.Show("Latitude between -65 to 65");
                return false;
            }
            else if (double.Parse(this.txt_latitude.Text.Trim()) < -65 || double.Parse(this.txt_latitude.Text.Trim()) > 65)
            {
                // Bounds are inclusive: 65 passes and 65.1 ends here.
                MessageBox.Show("Latitude between -65 to 65");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// True when double.Parse accepts the text under the current culture, false on any
        /// exception it throws.
        /// </summary>
        private bool panbool(string str)
        {
            try
            {
                double value = double.Parse(str);
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// cz true opens add mode and false opens edit mode for dis. Buttons and fields are set
        /// only when a new instance is made, so a call while the dialog is still open returns it
        /// unchanged, with its current mode and values.
        /// </summary>
        public static LocationCZ CreateFrom(bool cz,DISLocation dis = null)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new LocationCZ();
                instance.btn_edit.Visible = (cz == true ? false : true);
                instance.btn_save.Visible = (cz == true ? true : false);
                instance.btn_delete.Visible = (cz == true ? false : true);
                if (cz == false)
                {
                    disValue = dis;
                    instance.txt_locationName.Text = dis.Name;
                    instance.txt_longitude.Text = dis.Longitude.ToString();
                    instance.txt_latitude.Text = dis.Latitude.ToString();
                }
            }
            return instance;
        }

        /// <summary>
        /// Edits disValue: validation and offset are the same as in the add path, then
        /// UpdatePosition receives the old record plus the new strings.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Configure config = new Configure();
            if (yanzhen())
            {
                yanzhen();

                int offser = Extreme.GetExtreme(DateTime.Parse("2017-12-23"), double.Parse(txt_longitude.Text.Trim()), double.Parse(txt_latitude.Text.Trim()));


                // A name already in listdis is refused unless it is the record's own name, so
                // keeping "A" while editing "A" passes but renaming "A" to an existing "B" does
                // not.
                if ((listdis ?? config.GetPosition()).Select(p => p.Name).Contains(txt_locationName.Text.Trim()))
                {
                    if (txt_locationName.Text.Trim() != disValue.Name)
                    {
                        MessageBox.Show("Location Name Cannot repeat");
                        return;
                    }
                }
                config.UpdatePosition(disValue, txt_locationName.Text.Trim(), txt_longitude.Text.Trim(), txt_latitude.Text.Trim(),offser.ToString());
                MessageBox.Show("OK");
                this.Close();
            }
        }

        /// <summary>
        /// Deletes the record in disValue with no confirmation and closes the dialog.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Configure config = new Configure();
            config.DeletePosition(disValue);
            MessageBox.Show("OK");
            this.Close();
        }

        /// <summary>
        /// Switches the dialog to picking an existing location: the name box widens, the plus
        /// button hides and the combo box appears.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            this.txt_locationName.Width = 320;
            this.btn_plus.Visible = false;
            this.cmb_locationName.Visible = true;

            Configure config = new Configure();
            List<DISLocation> listDis = config.GetPosition();
            if(listDis ==null || listDis.Count==0)
            {
                MessageBox.Show(MessageTips.HalfFormLocationMsg);
            }
            listdis = new Collection<DISLocation>();
            // Only entries from index 112 onward are offered; with 112 or fewer stored entries the
            // list stays empty and the method stops after the Is Null message.
            for (int i = 112; i < listDis.Count; i++)
            {
                listdis.Add(listDis[i]);
            }
            if(listdis ==null || listdis.Count==0)
            {
                MessageBox.Show("Is Null");
                return;
            }
            // Binding by Name makes the combo box text the location name, which the selection
            // handler uses to find the record; the first entry becomes disValue.
            this.cmb_locationName.DisplayMember = "Name";
            this.cmb_locationName.ValueMember = "Name";
            this.cmb_locationName.DataSource = listdis;
            this.cmb_locationName.SelectedIndex = 0;
            disValue = listdis[0];

        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the first listdis record with the selected name, fills in its coordinates
            // and makes it disValue, so a later Edit or Delete acts on it.
            txt_locationName.Text = cmb_locationName.Text;
            var dis = listdis.Where(p => p.Name == txt_locationName.Text).FirstOrDefault();
            txt_longitude.Text = dis.Longitude.ToString();
            txt_latitude.Text = dis.Latitude.ToString();
            disValue = dis;

            // The fixed false flag always puts the dialog into edit mode: Edit and Delete shown,
            // Save hidden.
            var ms = false;
            instance.btn_edit.Visible = (ms == true ? false : true);
            instance.btn_save.Visible = (ms == true ? true : false);
            instance.btn_delete.Visible = (ms == true ? false : true);
        }
    }
}
