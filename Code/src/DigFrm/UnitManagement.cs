/*
 * Lists the touch-screen units held in Common.TouchScreenManagementData and edits their avatar and
 * nation settings, sending each change to the device as a hex command string through
 * Common.SendtoDeviceStr. Selecting exactly one row loads that unit into the detail fields and
 * enables the per-unit buttons, which act at once on the selected unit. The batch buttons act on
 * checked rows: they queue commands in the static ListofOnebyone and drain it on a background task
 * paced by NetCommunicate.ByteBuffer.ListofOnebyoneFlag. Each handler that sends checks
 * Common.ConnectionStatus first. Nations are stored as the combo item value minus 98, so item "99"
 * is stored nation 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Code.DigFrm
{
    public partial class UnitManagement : Form
    {
        /// <summary>
        /// Builds the sorted unit list, loads images and combo items, then leaves every editor
        /// disabled until a single row is selected.
        /// </summary>
        public UnitManagement()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist; InitLangaue then sets the
            // visible texts again through LanguageSwitching.
            LanguageHelper.SetLang(LanguageHelper.LANG, this, this.GetType(), false);
            
            InitLangaue();

            // Emits rows in ascending MicID order. The upper bound starts at the entry count and
            // is raised to the largest MicID seen during each scan. Example: IDs {5, 2} with count
            // 2; the first scan raises the bound to 5, then j = 2 adds ID 2 and j = 5 adds ID 5.
            // Negative IDs never match, and duplicate IDs each get a row.
            for (int i = Common.TouchScreenManagementData.Count, j = 0; j <= i; j++)
            {
                foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
                {
                    // Raising i inside the scan lets the outer j <= i test cover IDs larger than
                    // the entry count.
                    if (a.MicID > i)
                    {
                        i = a.MicID;
                    }
                    // The row's Text stays blank so the first column shows only the checkbox;
                    // SubItems[1] holds the ID that every handler reads back.
                    if (a.MicID == j)
                    {
                        ListViewItem itme = new ListViewItem();
                        itme.Text = "";
                        itme.SubItems.Add(a.MicID.ToString());
                        itme.SubItems.Add(a.MicName);
                        listView_UserData.Items.Add(itme);
                    }
                }
            }

            // ListofOnebyone is static and shared by all instances, so opening this form discards
            // whatever an earlier instance still had queued.
            ListofOnebyone.Clear();
            // Must run before the SelectedIndex = 0 assignments below, which need at least one
            // item in each combo.
            InitDataList();

            UserMicID.Text = "";
            UserName.Text = "";
            UserGender.Text = "";
            maskedTextBox1.Text = "";
            btndefault.Enabled = false;
            btnApplied.Enabled = false;
            BtnClearName.Enabled = false;
            //头像列表初始化
            AvatarList.Enabled = false;
            AvatarList.DropDownStyle = ComboBoxStyle.DropDownList;
            // Rows are 90 px high so a 76 px avatar image plus the caption line drawn in
            // AvatarList_DrawItem fit in one item.
            AvatarList.ItemHeight = 90;
            AvatarList.DrawMode = DrawMode.OwnerDrawFixed;
            AvatarList.IntegralHeight = false;
            AvatarList.MaxLength = 3;
            AvatarList.MaxDropDownItems = 3;
            // Index 0 is item "0", the first avatar.
            AvatarList.SelectedIndex = 0;
            //国家列表初始化
            NationalList.Enabled = false;
            NationalList.DropDownStyle = ComboBoxStyle.DropDownList;
            NationalList.ItemHeight = 70;
            NationalList.DrawMode = DrawMode.OwnerDrawFixed;
            NationalList.IntegralHeight = false;
            NationalList.MaxLength = 3;
            NationalList.MaxDropDownItems = 3;
            // Index 0 is item "99", which maps to stored nation 1.
            NationalList.SelectedIndex = 0;
            //背景列表初始化
            BackgroundList.Enabled = false;
            BackgroundList.DropDownStyle = ComboBoxStyle.DropDownList;
            BackgroundList.ItemHeight = 70;
            BackgroundList.DrawMode = DrawMode.OwnerDrawFixed;
            BackgroundList.IntegralHeight = false;
            BackgroundList.MaxLength = 3;
            BackgroundList.MaxDropDownItems = 3;
            // BackgroundList holds the single item "0", so index 0 is its only valid selection.
            BackgroundList.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the designer texts with translated ones, using the same source keys that the
        /// designer sets.
        /// </summary>
        private void InitLangaue()
        {
            this.Text = LanguageSwitching.ObtainTranslation("触屏单元管理");
            Column_ID.Text = LanguageSwitching.ObtainTranslation("ID");
            Column_Name.Text = LanguageSwitching.ObtainTranslation("姓名");
            groupBox1.Text = LanguageSwitching.ObtainTranslation("人员信息");
            label1.Text = LanguageSwitching.ObtainTranslation("ID");
            label5.Text = LanguageSwitching.ObtainTranslation("头像");
            label2.Text = LanguageSwitching.ObtainTranslation("国家");
            label3.Text = LanguageSwitching.ObtainTranslation("姓名");
            label4.Text = LanguageSwitching.ObtainTranslation("性别");
            label6.Text = LanguageSwitching.ObtainTranslation("背景");
            label7.Text = LanguageSwitching.ObtainTranslation("区域");
            btnadvanced.Text = LanguageSwitching.ObtainTranslation("高级设置");
            BtnClearName.Text = LanguageSwitching.ObtainTranslation("清除姓名");
            btndefault.Text = LanguageSwitching.ObtainTranslation("重置");
            btnApplied.Text = LanguageSwitching.ObtainTranslation("应用");
            btnGlobal.Text = LanguageSwitching.ObtainTranslation("全局设置");
            btnAllSelected.Text = LanguageSwitching.ObtainTranslation("全选");
            brnresetting.Text = LanguageSwitching.ObtainTranslation("重置已选");
            BtnSynchronousName.Text = LanguageSwitching.ObtainTranslation("同步已选名字");
        }

        /// <summary>
        /// These static image lists survive across form instances, so InitDataList can skip
        /// reloading images that are already present.
        /// </summary>
        public static ImageList NationalListImage = new ImageList();
        public static ImageList AvatarListImage = new ImageList();
        /// <summary>
        /// Static command queue shared by the batch handlers and their background tasks; a
        /// non-empty list makes the batch buttons refuse new work.
        /// </summary>
        public static List<string> ListofOnebyone = new List<string>();


        /// <summary>
        /// Image sizes applied to the image lists before loading, so every file is scaled to these
        /// dimensions.
        /// </summary>
        private int AvatarListImageWidth = 70;
        private int AvatarListImageHeight = 76;
        private int NationalListImageWidth = 70;
        private int NationalListImageHeight = 46;

        /// <summary>
        /// Loads avatar and flag images into the static image lists when needed, then fills this
        /// instance's combo boxes with numeric item strings whose positions match the image
        /// indexes.
        /// </summary>
        private void InitDataList()
        {
            // Reloads avatars whenever the loaded count no longer matches
            // Common.AvatarImageClassData, so a changed avatar list is picked up the next time the
            // form opens.
            if (AvatarListImage.Images.Count != Common.AvatarImageClassData.Count)
            {
                AvatarListImage.Images.Clear();
                AvatarListImage.ImageSize = new Size(AvatarListImageWidth, AvatarListImageHeight);
                
                foreach (AvatarImageClass a in Common.AvatarImageClassData)
                {
                    // Files are read from the Built-in-avatar folder under the startup path;
                    // Image.FromFile throws if a file is missing.
                    string name = System.IO.Path.Combine(Application.StartupPath, "Built-in-avatar", a.ImageName);
                    AvatarListImage.Images.Add(Image.FromFile(name));
                }
            }
            // Flags are loaded only once per process, when the list is empty.
            if (NationalListImage.Images.Count <= 0)
            {
                NationalListImage.Images.Clear();
                NationalListImage.ImageSize = new Size(NationalListImageWidth, NationalListImageHeight);
                // Loads 207 files, 99.jpg through 305.jpg, so image index c - 99 matches
                // NationalList item index c - 99.
                for (int c = 99; c <= 305; c++)
                {
                    string name = System.IO.Path.Combine(Application.StartupPath, "Built-in-national-flag", string.Format("{0}.jpg", (c)));
                    NationalListImage.Images.Add(Image.FromFile(name));
                }
            }
            // Adds nine avatar items, "0" to "8"; AvatarList_DrawItem uses the item index as the
            // image index.
            for (int i = 0; i <= 8; i++)
            {
                AvatarList.Items.Add(i.ToString());
            }
            // Item text is the raw flag number; the stored nation is this value minus 98, so item
            // "138" at index 39 is nation 40.
            for (int i = 99; i <= 305; i++)
            {
                NationalList.Items.Add(i.ToString());
            }
            // Adds a single background item, "0".
            for (int i = 0; i <= 0; i++)
            {
                BackgroundList.Items.Add(i.ToString());
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            
        }

        private void button7_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the detail fields only when exactly one row is selected; zero or several selected
        /// rows clear the fields and disable the per-unit buttons, which those buttons rely on to
        /// read SelectedItems[0].
        /// </summary>
        private void listView_UserData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_UserData.SelectedItems.Count != 1)
            {
                UserMicID.Text = "";
                UserName.Text = "";
                UserGender.Text = "";
                maskedTextBox1.Text = "";
                AvatarList.Enabled = false;
                NationalList.Enabled = false;
                BackgroundList.Enabled = false;
                btndefault.Enabled = false;
                btnApplied.Enabled = false;
                BtnClearName.Enabled = false;
            }
            else
            {
                // SubItems[1] is the ID column; SubItems[0] is the blank checkbox text.
                string id = listView_UserData.SelectedItems[0].SubItems[1].Text;
                AvatarList.Enabled = true;
                NationalList.Enabled = true;
                BackgroundList.Enabled = true;
                btndefault.Enabled = true;
                btnApplied.Enabled = true;
                BtnClearName.Enabled = true;
                foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
                {
                    if (a.MicID.ToString() == id)
                    {
                        UserMicID.Text = a.MicID.ToString();
                        UserName.Text = a.MicName;
                        UserGender.Text = a.Gender;
                        maskedTextBox1.Text = a.Area;
                        // Each combo falls back to index 0 when no item matches the stored value.
                        AvatarList.SelectedIndex = 0;
                        for (int i = 0; i < AvatarList.Items.Count; i++)
                        {
                            if (AvatarList.Items[i].ToString() == a.MicAvatar.ToString())
                            {
                                AvatarList.SelectedIndex = i;
                                break;
                            }
                        }
                        NationalList.SelectedIndex = 0;
                        for (int i = 0; i < NationalList.Items.Count; i++)
                        {
                            // Converts the stored nation back to item text by adding 98. Example:
                            // MicNation 40 gives "138", selected at index 39.
                            if (NationalList.Items[i].ToString() == (a.MicNation + 98).ToString())
                            {
                                NationalList.SelectedIndex = i;
                                break;
                            }
                        }
                        // Background is always reset to its only item, because that is the only
                        // value in the list.
                        BackgroundList.SelectedIndex = 0;
                        for (int i = 0; i < BackgroundList.Items.Count; i++)
                        {
                            if (BackgroundList.Items[i].ToString() == a.MicBackground.ToString())
                            {
                                BackgroundList.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Paints one avatar item as a fill, the image at the row's top-left, and a translated
        /// caption followed by the item number.
        /// </summary>
        private void AvatarList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            ComboBox cbx = sender as ComboBox;
            if (cbx == null) return;
            // Guards against the handler being attached to another combo, since the image index is
            // taken directly from e.Index.
            if (cbx != AvatarList) return;
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            Size imageSize = AvatarListImage.ImageSize;
            // Uses exact equality, so only an item whose state is precisely these two flags gets
            // the light blue fill; any other combination of flags falls into the white branch.
            // Apart from the colour, the two branches draw the same thing.
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), rect);
                AvatarListImage.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                // The caption sits 12 px above the row's bottom edge. With the 90 px ItemHeight it
                // starts at Top + 78, just below the 76 px image.
                e.Graphics.DrawString(LanguageSwitching.ObtainTranslation("默认 ") + cbx.Items[e.Index].ToString(), cbx.Font, new SolidBrush(Color.Black), rect.Left + 2, rect.Top + rect.Height - 12);
                e.DrawFocusRectangle();
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                AvatarListImage.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                e.Graphics.DrawString(LanguageSwitching.ObtainTranslation("默认 ") + cbx.Items[e.Index].ToString(), cbx.Font, new SolidBrush(Color.Black), rect.Left + 2, rect.Top + rect.Height - 12);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Paints one nation item as a fill, the numbered country name, and the flag for that
        /// index.
        /// </summary>
        private void NationalList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            ComboBox cbx = sender as ComboBox;
            if (cbx == null) return;
            if (cbx != NationalList) return;
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            Size imageSize = NationalListImage.ImageSize;
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), rect);
                // Text sits 15 px above the bottom edge; with the 70 px ItemHeight that is Top +
                // 55, below the flag drawn from Top + 5 to Top + 51.
                e.Graphics.DrawString(IDtothecountryName(cbx.Items[e.Index].ToString()), cbx.Font, new SolidBrush(Color.Black), rect.Left, rect.Top + rect.Height - 15);
                // The flag index equals the item index because both lists were filled in the same
                // 99..305 order.
                NationalListImage.Draw(e.Graphics, rect.Left, rect.Top + 5, e.Index);
                e.DrawFocusRectangle();
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                e.Graphics.DrawString(IDtothecountryName(cbx.Items[e.Index].ToString()), cbx.Font, new SolidBrush(Color.Black), rect.Left, rect.Top + rect.Height - 15);
                NationalListImage.Draw(e.Graphics, rect.Left, rect.Top + 5, e.Index);
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Maps an item string to a caption of the stored nation number plus a country name.
        /// Example: "100" becomes "2 Afghanistan". int.Parse throws on text that is not numeric.
        /// </summary>
        public string IDtothecountryName(string id)
        {
            string uid = id;
            // The switch tests the untouched uid while the returned prefix uses the shifted
            // number, so every caption shows the stored nation value.
            id = (int.Parse(id) - 98).ToString();
            switch (uid)
            {
                // Item "99", stored nation 1, has no name and shows only "1".
                case "99":
                    return id;

                case "100":
                    return id + " Afghanistan";

                case "101":
                    return id + " Albania";

                case "102":
                    return id + " Algeria";

                case "103":
                    return id + " Andorra";

                case "104":
                    return id + " Angola";

                case "105":
                    return id + " Antarctica";

                case "106":
                    return id + " Antigua and Barbuda";

                case "107":
                    return id + " Argentina";

                case "108":
                    return id + " Armenia";

                case "109":
                    return id + " Aruba";

                case "110":
                    return id + " Australia";

                case "111":
                    return id + " Austria";

                case "112":
                    return id + " Azerbaijan";

                case "113":
                    return id + " Bahamas";

                case "114":
                    return id + " Bahrain";

                case "115":
                    return id + " Bangladesh";

                case "116":
                    return id + " Barbados";

                case "117":
                    return id + " Belarus";

                case "118":
                    return id + " Belgium";

                case "119":
                    return id + " Belize";

                case "120":
                    return id + " Benin";

                case "121":
                    return id + " Bhutan";

                case "122":
                    return id + " Bolivia";

                case "123":
                    return id + " Bosnia and Herzegovina";

                case "124":
                    return id + " Botswana";

                case "125":
                    return id + " Brazil";

                case "126":
                    return id + " Brunei";

                case "127":
                    return id + " Bulgaria";

                case "128":
                    return id + " Burkina Faso";

                case "129":
                    return id + " Burundi";

                case "130":
                    return id + " Cambodia";

                case "131":
                    return id + " Cameroon";

                case "132":
                    return id + " Canada";

                case "133":
                    return id + " Cape Verde";

                case "134":
                    return id + " Catalonia";

                case "135":
                    return id + " Central African Republic";

                case "136":
                    return id + " Chad";

                case "137":
                    return id + " Chile";

                case "138":
                    return id + " China";

                case "139":
                    return id + " Colombia";

                case "140":
                    return id + " Comoros";

                case "141":
                    return id + " Democratic Republic of the Congo（Zaire）";

                case "142":
                    return id + " Congo";

                case "143":
                    return id + " Costa Rica";

                case "144":
                    return id + " Cote D'Ivoire";

                case "145":
                    return id + " Croatia";

                case "146":
                    return id + " Cuba";

                case "147":
                    return id + " Cyprus";

                case "148":
                    return id + " Czech";

                case "149":
                    return id + " Denmark";

                case "150":
                    return id + " Djibouti";

                case "151":
                    return id + " Dominica";

                case "152":
                    return id + " Dominican Republic";

                case "153":
                    return id + " Ecuador";

                case "154":
                    return id + " Egypt";

                case "155":
                    return id + " El Salvador";

                case "156":
                    return id + " England";

                case "157":
                    return id + " Equatorial Guinea";

                case "158":
                    return id + " Eritrea";

                case "159":
                    return id + " Estonia";

                case "160":
                    return id + " Ethiopia";

                case "161":
                    return id + " European union";

                case "162":
                    return id + " Faroe Islands";

                case "163":
                    return id + " Fiji";

                case "164":
                    return id + " Finland";

                case "165":
                    return id + " France";

                case "166":
                    return id + " Gabon";

                case "167":
                    return id + " Gambia";

                case "168":
                    return id + " Georgia";

                case "169":
                    return id + " Germany";

                case "170":
                    return id + " Ghana";

                case "171":
                    return id + " Gibraltar";

                case "172":
                    return id + " Greece";

                case "173":
                    return id + " Greenland";

                case "174":
                    return id + " Grenada";

                case "175":
                    return id + " Guatemala";

                case "176":
                    return id + " Guinea";

                case "177":
                    return id + " Guinea-Bissau";

                case "178":
                    return id + " Guyana";

                case "179":
                    return id + " Haiti";

                case "180":
                    return id + " Honduras";

                case "181":
                    return id + " Hungary";

                case "182":
                    return id + " Iceland";

                case "183":
                    return id + " India";

                case "184":
                    return id + " Indonesia";

                case "185":
                    return id + " Iran";

                case "186":
                    return id + " Iraq";

                case "187":
                    return id + " Ireland";

                case "188":
                    return id + " Israel";

                case "189":
                    return id + " Italy";

                case "190":
                    return id + " Jamaica";

                case "191":
                    return id + " Japan";

                case "192":
                    return id + " Jordan";

                case "193":
                    return id + " Kazakhstan";

                case "194":
                    return id + " Kenya";

                case "195":
                    return id + " Kiribati";

                case "196":
                    return id + " Korea (North)";

                case "197":
                    return id + " Korea (South)";

                case "198":
                    return id + " Kuwait";

                case "199":
                    return id + " Kyrgyzstan";

                case "200":
                    return id + " Laos";

                case "201":
                    return id + " Latvia";

                case "202":
                    return id + " Lebanon";

                case "203":
                    return id + " Lesotho";

                case "204":
                    return id + " Liberia";

                case "205":
                    return id + " Liechtenstein";

                case "206":
                    return id + " Lithuania";

                case "207":
                    return id + " Luxembourg";

                case "208":
                    return id + " Macedonia";

                case "209":
                    return id + " Madagascar";

                case "210":
                    return id + " Malawi";

                case "211":
                    return id + " Malaysia";

                case "212":
                    return id + " Maldives";

                case "213":
                    return id + " Mali";

                case "214":
                    return id + " Malta";

                case "215":
                    return id + " Marshall Islands";

                case "216":
                    return id + " Mauritania";

                case "217":
                    return id + " Mauritius";

                case "218":
                    return id + " Mexico";

                case "219":
                    return id + " Micronesia";

                case "220":
                    return id + " Moldova";

                case "221":
                    return id + " Monaco";

                case "222":
                    return id + " Mongolia";

                case "223":
                    return id + " Montenegro";

                case "224":
                    return id + " Morocco";

                case "225":
                    return id + " Mozambique";

                case "226":
                    return id + " Myanmar";

                case "227":
                    return id + " Namibia";

                case "228":
                    return id + " Nauru";

                case "229":
                    return id + " Nepal";

                case "230":
                    return id + " Netherlands";

                case "231":
                    return id + " New Zealand";

                case "232":
                    return id + " Nicaragua";

                case "233":
                    return id + " Niger";

                case "234":
                    return id + " Nigeria";

                case "235":
                    return id + " Norway";

                case "236":
                    return id + " Northern Island";

                case "237":
                    return id + " Oman";

                case "238":
                    return id + " Pakistan";

                case "239":
                    return id + " Palau";

                case "240":
                    return id + " Palestine";

                case "241":
                    return id + " Panama";

                case "242":
                    return id + " Papua New Guinea";

                case "243":
                    return id + " Paraguay";

                case "244":
                    return id + " Peru";

                case "245":
                    return id + " Philippines";

                case "246":
                    return id + " Poland";

                case "247":
                    return id + " Portugal";

                case "248":
                    return id + " Puerto Rico";

                case "249":
                    return id + " Qatar";

                case "250":
                    return id + " Romania";

                case "251":
                    return id + " Russian Federation";

                case "252":
                    return id + " Rwanda";

                case "253":
                    return id + " Saint Kitts-Nevis";

                case "254":
                    return id + " Saint Lucia";

                case "255":
                    return id + " Saint Vincent and the Grenadines";

                case "256":
                    return id + " Samoa";

                case "257":
                    return id + " San Marino";

                case "258":
                    return id + " Sao Tome and Principe";

                case "259":
                    return id + " Saudi Arabia";

                case "260":
                    return id + " Scotland";

                case "261":
                    return id + " Senegal";

                case "262":
                    return id + " Serbia";

                case "263":
                    return id + " Seychelles";

                case "264":
                    return id + " Sierra Leone";

                case "265":
                    return id + " Singapore";

                case "266":
                    return id + " Slovakia";

                case "267":
                    return id + " Slovenia";

                case "268":
                    return id + " Solomon Islands";

                case "269":
                    return id + " Somalia";

                case "270":
                    return id + " South Africa";

                case "271":
                    return id + " Spain";

                case "272":
                    return id + " Sri Lanka";

                case "273":
                    return id + " Sudan";

                case "274":
                    return id + " Suriname";

                case "275":
                    return id + " Swaziland";

                case "276":
                    return id + " Sweden";

                case "277":
                    return id + " Switzerland";

                case "278":
                    return id + " Syria";

                case "279":
                    return id + " Tajikistan";

                case "280":
                    return id + " Tanzania";

                case "281":
                    return id + " Thailand";

                case "282":
                    return id + " Timor-Leste";

                case "283":
                    return id + " Togo";

                case "284":
                    return id + " Tonga";

                case "285":
                    return id + " Trinidad and Tobago";

                case "286":
                    return id + " Tunisia";

                case "287":
                    return id + " Turkey";

                case "288":
                    return id + " Turkmenistan";

                case "289":
                    return id + " Tuvalu";

                case "290":
                    return id + " Uganda";

                case "291":
                    return id + " Ukraine";

                case "292":
                    return id + " United Arab Emirates";

                case "293":
                    return id + " United Kingdom";

                case "294":
                    return id + " United States";

                case "295":
                    return id + " Uruguay";

                case "296":
                    return id + " Uzbekistan";

                case "297":
                    return id + " Vanuatu";

                case "298":
                    return id + " Vatican City";

                case "299":
                    return id + " Venezuela";

                case "300":
                    return id + " Vietnam";

                case "301":
                    return id + " Wales";

                case "302":
                    return id + " Western Sahara";

                case "303":
                    return id + " Yemen";

                case "304":
                    return id + " Zambia";

                case "305":
                    return id + " Zimbabwe";
                // Values outside 99..305 return just the shifted number.
                default:
                    return id;
            }
        }

        /// <summary>
        /// Sends one frame for the selected unit carrying the current avatar and nation plus FFFF
        /// in place of name bytes, and stores those choices back on the unit.
        /// </summary>
        private void BtnClearName_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            // Requires a selection; the button is enabled only after exactly one row is selected.
            string cid = listView_UserData.SelectedItems[0].SubItems[1].Text;

            foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
            {
                if (a.MicID.ToString() == cid)
                {
                    // Reads the combo selections, so whatever avatar and nation are shown are
                    // written both to the unit and into the frame.
                    a.MicAvatar = int.Parse(AvatarList.Items[AvatarList.SelectedIndex].ToString());
                    a.MicNation = int.Parse(NationalList.Items[NationalList.SelectedIndex].ToString()) - 98;
                    a.MicBackground = 0;
                    // The ID is padded to three hex digits after a prefix ending in 0, which gives
                    // the same four-digit field as the other builders; PadLeft never truncates, so
                    // IDs above 0xFFF widen the frame.
                    string cmd_id = Convert.ToString(a.MicID, 16).PadLeft(3, '0').ToUpper();
                    string cmd_head = Convert.ToString(a.MicAvatar, 16).PadLeft(2, '0').ToUpper();
                    string cmd_national = Convert.ToString(a.MicNation, 16).PadLeft(2, '0').ToUpper();
                    // Example: MicID 26, avatar 3, nation 40 gives "000A0600001A0328FFFFFCFC". The
                    // leading 000A equals 8 plus the two FF name bytes, the same length rule
                    // btnApplied uses.
                    string cmd = string.Format("000A06000{0}{1}{2}FFFFFCFC", cmd_id, cmd_head, cmd_national);
                    Common.SendtoDeviceStr(cmd);
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the selected unit to avatar item 0 and nation item 99 (stored as 1), then sends a
        /// fixed default frame for it.
        /// </summary>
        private void btndefault_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            // Setting the combos first means the values read back below are the defaults, not the
            // user's earlier picks.
            AvatarList.SelectedIndex = 0;
            NationalList.SelectedIndex = 0;
            BackgroundList.SelectedIndex = 0;

            foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
            {
                // Matches on the displayed ID text and has no break, so every entry with that ID
                // is updated and gets its own frame.
                if (a.MicID.ToString() == UserMicID.Text)
                {
                    a.MicAvatar = int.Parse(AvatarList.Items[AvatarList.SelectedIndex].ToString());
                    a.MicNation = int.Parse(NationalList.Items[NationalList.SelectedIndex].ToString()) - 98;
                    a.MicBackground = 0;
                    // Example: MicID 26 gives "001A", producing "000A0600001A00010000FCFC".
                    string cmd_id = Convert.ToString(a.MicID, 16).PadLeft(4, '0').ToUpper();
                    string cmd = string.Format("000A0600{0}00010000FCFC", cmd_id);
                    Common.SendtoDeviceStr(cmd);
                }
            }

        }

        /// <summary>
        /// Sends the selected unit's stored name along with the current avatar and nation. It also
        /// writes those two choices back onto the unit.
        /// </summary>
        private void btnApplied_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            // Requires a single selection, which the Enabled state set in
            // listView_UserData_SelectedIndexChanged ensures.
            string cid = listView_UserData.SelectedItems[0].SubItems[1].Text;
            foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
            {
                // No break, so duplicate IDs each send a frame.
                if (a.MicID.ToString() == cid)
                {
                    string menmber_name = a.MicName;
                    // When the handler is called with both arguments null, a single space is sent
                    // in place of the stored name.
                    if (sender == null && e == null) menmber_name = " ";
                    byte[] buffer = Encoding.UTF8.GetBytes(menmber_name);
                    // The name bytes sent are GBK-encoded, converted from the UTF-8 bytes of the
                    // string.
                    buffer = Encoding.Convert(Encoding.UTF8, Encoding.GetEncoding("GBK"), buffer);
                    string name = "";
                    // Each byte is written as uppercase hex without zero padding; for ASCII
                    // letters this gives two digits per byte.
                    foreach (byte byte1 in buffer)
                    {
                        char c = (char)byte1;
                        name += Convert.ToString(Convert.ToInt32(c), 16).ToUpper();
                    }
                    // 64 hex characters is a 32-byte limit, checked before the padding byte is
                    // added; a longer name stops the send with a message.
                    if (name.Length > 64)
                    {
                        MessageBox.Show(LanguageSwitching.ObtainTranslation("用户名称过长，应用设置失败!"), "Tip");
                        return;
                    }
                    // Pads an odd byte count with FF so the name field is always an even number of
                    // bytes.
                    if (name.Length / 2 % 2 != 0)
                    {
                        name = name + "FF";
                    }
                    a.MicAvatar = int.Parse(AvatarList.Items[AvatarList.SelectedIndex].ToString());
                    a.MicNation = int.Parse(NationalList.Items[NationalList.SelectedIndex].ToString()) - 98;
                    a.MicBackground = 0;
                    // The length field is 8 plus the name's byte count, in four hex digits.
                    string cmd_leng = Convert.ToString(Convert.ToInt32(8 + name.Length / 2), 16).PadLeft(4, '0').ToUpper();
                    string cmd_id = Convert.ToString(a.MicID, 16).PadLeft(4, '0').ToUpper();
                    string cmd_head = Convert.ToString(a.MicAvatar, 16).PadLeft(2, '0').ToUpper();
                    string cmd_national = Convert.ToString(a.MicNation, 16).PadLeft(2, '0').ToUpper();
                    // Example: name "Tom" becomes "546F6D", then padded to "546F6DFF" (4 bytes);
                    // with MicID 26, avatar 3 and nation 40 the frame is
                    // "000C0600001A0328546F6DFFFCFC".
                    string cmd = cmd_leng + "0600" + cmd_id + cmd_head + cmd_national + name + "FCFC";
                    Common.SendtoDeviceStr(cmd);
                }
            }
        }

        /// <summary>
        /// Toggles all checkboxes: if any row is unchecked every row is checked, otherwise every
        /// row is unchecked.
        /// </summary>
        private void btnAllSelected_Click(object sender, EventArgs e)
        {
            // Stays false for an empty list or a fully checked one, which drives the uncheck
            // branch.
            bool flag = false;
            for (int i = 0; i < listView_UserData.Items.Count; i++)
            {
                if (!listView_UserData.Items[i].Checked)
                {
                    flag = true;
                    break;
                }
            }
            // Applies the single decision to all rows, so a partly checked list always ends fully
            // checked.
            for (int i = 0; i < listView_UserData.Items.Count; i++)
            {
                listView_UserData.Items[i].Checked = flag;
            }
        }

        /// <summary>
        /// Resets checked units one by one through the queue, or, when every row is checked, sends
        /// a single frame covering all units.
        /// </summary>
        private void brnresetting_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            // Refuses to start while an earlier batch still has queued commands.
            if (ListofOnebyone.Count > 0)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("数据仍在处理中,请勿频繁操作!"), "Tip");
                return;
            }
            // Same test as btnAllSelected_Click: true when at least one row is unchecked.
            bool flag = false;
            for (int i = 0; i < listView_UserData.Items.Count; i++)
            {
                if (!listView_UserData.Items[i].Checked)
                {
                    flag = true;
                    break;
                }
            }
            // Partial selection queues one default frame per checked row; if nothing is checked
            // the queue stays empty and the task below exits on its first test.
            if (flag)
            {
                ListofOnebyone.Clear();
                AvatarList.SelectedIndex = 0;
                NationalList.SelectedIndex = 0;
                BackgroundList.SelectedIndex = 0;
                // The combos were reset above, but the units themselves are stored with avatar 0,
                // nation 0 and background 0 below.
                for (int i = 0; i < listView_UserData.Items.Count; i++)
                {
                    if (listView_UserData.Items[i].Checked)
                    {
                        string cmd_id = Convert.ToString(Convert.ToInt32(int.Parse(listView_UserData.Items[i].SubItems[1].Text)), 16).PadLeft(4, '0').ToUpper();
                        string cmd = string.Format("000A0600{0}00010000FCFC", cmd_id);
                        ListofOnebyone.Add(cmd);

                        foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
                        {
                            if (listView_UserData.Items[i].SubItems[1].Text == a.MicID.ToString())
                            {
                                // Stored nation 0 has no item; selecting such a unit later falls
                                // back to index 0, which is nation 1.
                                a.MicAvatar = 0;
                                a.MicNation = 0;
                                a.MicBackground = 0;
                            }
                        }
                    }
                }
                // Starts the queue in a sendable state so the first command goes out on the first
                // poll; the loop never clears this flag itself.
                NetCommunicate.ByteBuffer.ListofOnebyoneFlag = true;
                // Polls every 10 ms on its own thread. Each time the flag is true it sends the
                // head command and removes it. It stops when the queue is empty, when the
                // connection drops (clearing the queue), or after 20 polls in a row without a
                // send, about 200 ms.
                Task.Factory.StartNew(() =>
                {
                    int f = 0;
                    while (ListofOnebyone.Count > 0)
                    {
                        System.Threading.Thread.Sleep(10);
                        if (NetCommunicate.ByteBuffer.ListofOnebyoneFlag)
                        {
                            // The list is read and changed here on the background thread while the
                            // UI thread reads its Count in the batch guards.
                            Common.SendtoDeviceStr(ListofOnebyone[0]);
                            ListofOnebyone.Remove(ListofOnebyone[0]);
                            f = 0;
                        }
                        // Checked on every poll, even after a send, so a lost connection discards
                        // everything still queued.
                        if (!Common.ConnectionStatus)
                        {
                            ListofOnebyone.Clear();
                            return;
                        }
                        // f is reset to 0 on a send and then incremented, so after a send it takes
                        // 19 more idle polls to reach 20.
                        f++;
                        if (f >= 20) return;
                    }
                }, TaskCreationOptions.LongRunning);
            }
            else
            {
                // Uses FFF as the unit ID, with the same fixed bytes as the per-unit reset frame;
                // every stored unit is then reset to zeros.
                string cmd = string.Format("000A06000FFF00010000FCFC");
                Common.SendtoDeviceStr(cmd);
                AvatarList.SelectedIndex = 0;
                NationalList.SelectedIndex = 0;
                BackgroundList.SelectedIndex = 0;
                foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
                {
                    a.MicAvatar = 0;
                    a.MicNation = 0;
                    a.MicBackground = 0;                
                }
            }

        }

        /// <summary>
        /// Opens the global settings dialog modally with this form as its argument; it sends
        /// nothing here.
        /// </summary>
        private void btnGlobal_Click(object sender, EventArgs e)
        {
            TouchScreenAdvancedSettings ts = new TouchScreenAdvancedSettings(this);
            ts.ShowDialog();

        }

        /// <summary>
        /// Queues one name frame for each checked row and sends them through the same paced
        /// background loop as brnresetting_Click.
        /// </summary>
        private void BtnSynchronousName_Click(object sender, EventArgs e)
        {
            if (!Common.ConnectionStatus)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("当前网络处于断开，请连接网络再操作！"), "Tip");
                return;
            }
            if (ListofOnebyone.Count > 0)
            {
                MessageBox.Show(LanguageSwitching.ObtainTranslation("数据仍在处理中,请勿频繁操作!"), "Tip");
                return;
            }
            ListofOnebyone.Clear();
            // Every checked unit receives the avatar and nation currently shown in the combos, not
            // its own stored values.
            for (int i = 0; i < listView_UserData.Items.Count; i++)
            {
                if (listView_UserData.Items[i].Checked)
                {
                    string cid = listView_UserData.Items[i].SubItems[1].Text;
                    foreach (TouchScreenManagement a in Common.TouchScreenManagementData)
                    {
                        if (a.MicID.ToString() == cid)
                        {
                            string menmber_name = a.MicName;
                            if (sender == null && e == null) menmber_name = " ";
                            byte[] buffer = Encoding.UTF8.GetBytes(menmber_name);
                            buffer = Encoding.Convert(Encoding.UTF8, Encoding.GetEncoding("GBK"), buffer);
                            string name = "";
                            foreach (byte byte1 in buffer)
                            {
                                char c = (char)byte1;
                                name += Convert.ToString(Convert.ToInt32(c), 16).ToUpper();
                            }
                            if (name.Length > 64)
                            {
                                MessageBox.Show(LanguageSwitching.ObtainTranslation("用户名称过长，应用设置失败!"), "Tip");
                                return;
                            }
                            if (name.Length / 2 % 2 != 0)
                            {
                                name = name + "FF";
                            }
                            // These values are written to each unit as its frame is built, so
                            // units whose frames were queued keep the new choices.
                            a.MicAvatar = int.Parse(AvatarList.Items[AvatarList.SelectedIndex].ToString());
                            a.MicNation = int.Parse(NationalList.Items[NationalList.SelectedIndex].ToString()) - 98;
                            a.MicBackground = 0;
                            string cmd_leng = Convert.ToString(Convert.ToInt32(8 + name.Length / 2), 16).PadLeft(4, '0').ToUpper();
                            string cmd_id = Convert.ToString(a.MicID, 16).PadLeft(4, '0').ToUpper();
                            string cmd_head = Convert.ToString(a.MicAvatar, 16).PadLeft(2, '0').ToUpper();
                            string cmd_national = Convert.ToString(a.MicNation, 16).PadLeft(2, '0').ToUpper();
                            string cmd = cmd_leng + "0600" + cmd_id + cmd_head + cmd_national + name + "FCFC";
                            // Frames are built exactly as in btnApplied_Click but queued instead
                            // of sent at once.
                            ListofOnebyone.Add(cmd);
                        }
                    }
                }
            }
            // As in brnresetting_Click: the flag is set so the first frame goes out immediately,
            // and the same polling, disconnect and 20-poll stop rules apply.
            NetCommunicate.ByteBuffer.ListofOnebyoneFlag = true;
            Task.Factory.StartNew(() =>
            {
                int f = 0;
                while (ListofOnebyone.Count > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    if (NetCommunicate.ByteBuffer.ListofOnebyoneFlag)
                    {
                        Common.SendtoDeviceStr(ListofOnebyone[0]);
                        ListofOnebyone.Remove(ListofOnebyone[0]);
                        f = 0;
                    }
                    if (!Common.ConnectionStatus)
                    {
                        ListofOnebyone.Clear();
                        return;
                    }
                    f++;
                    if (f >= 20) return;
                }
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Jumps to the first entry for a letter key, using fixed item indexes. Example: A selects
        /// index 1 (item 100, Afghanistan) and B selects index 14 (item 113, Bahamas).
        /// </summary>
        private void NationalList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.A:
                    // These indexes assume NationalList holds exactly items 99..305 in order, as
                    // InitDataList builds it.
                    NationalList.SelectedIndex = 1;
                    break;
                case Keys.B:
                    NationalList.SelectedIndex = 14;
                    break;
                case Keys.C:
                    NationalList.SelectedIndex = 31;
                    break;
                case Keys.D:
                    NationalList.SelectedIndex = 50;
                    break;
                case Keys.E:
                    NationalList.SelectedIndex = 54;
                    break;
                case Keys.F:
                    NationalList.SelectedIndex = 64;
                    break;
                case Keys.G:
                    NationalList.SelectedIndex = 68;
                    break;
                case Keys.H:
                    NationalList.SelectedIndex = 81;
                    break;
                case Keys.I:
                    NationalList.SelectedIndex = 84;
                    break;
                case Keys.J:
                    NationalList.SelectedIndex = 92;
                    break;
                case Keys.K:
                    NationalList.SelectedIndex = 95;
                    break;
                case Keys.L:
                    NationalList.SelectedIndex = 102;
                    break;
                case Keys.M:
                    NationalList.SelectedIndex = 110;
                    break;
                case Keys.N:
                    NationalList.SelectedIndex = 129;
                    break;
                case Keys.O:
                    NationalList.SelectedIndex = 139;
                    break;
                case Keys.P:
                    NationalList.SelectedIndex = 140;
                    break;
                case Keys.Q:
                    NationalList.SelectedIndex = 151;
                    break;
                case Keys.R:
                    NationalList.SelectedIndex = 152;
                    break;
                case Keys.S:
                    NationalList.SelectedIndex = 155;
                    break;
                case Keys.T:
                    NationalList.SelectedIndex = 181;
                    break;
                case Keys.U:
                    NationalList.SelectedIndex = 192;
                    break;
                case Keys.V:
                    NationalList.SelectedIndex = 199;
                    break;
                case Keys.W:
                    NationalList.SelectedIndex = 203;
                    break;
                case Keys.X:
                    NationalList.SelectedIndex = 205;
                    break;
                case Keys.Y:
                    NationalList.SelectedIndex = 205;
                    break;
                case Keys.Z:
                    NationalList.SelectedIndex = 206;
                    break;
            }
        }
    }
}
