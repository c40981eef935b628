/*
 * Turns a desktop form into a browser for category reports: tiles on the left choose a main
 * category, the combo box chooses a sub-category, and four embedded web pages receive that choice
 * through script calls. A tile click stores its title in lblTitle, fetches the sub-category table
 * from the web service and rebinds the combo box; the rebind selects a row, which pushes the value
 * into each loaded page. At construction a background thread downloads a remote XML list that can
 * show a message, open a page, end the process or reveal two link labels. The link labels read URL
 * fields that thread writes, and every outside URL is checked by ToWebUrl before a browser is
 * started.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using SYJForm.Properties;

namespace SYJForm
{
    /// <summary>
    /// lblTitle's text doubles as the record of which tile is selected: each click handler writes
    /// it and each MouseLeave handler compares against it.
    /// </summary>
    public class Form1 : Form
    {
        private ComboBox cbxChildHy;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label lblTitle;
        private Panel panel1;
        private Panel panel4;
        private PictureBox pbxfushi;
        private PictureBox pbxjiaju;
        private PictureBox pbxmeirong;
        private PictureBox pbxmuying;
        private PictureBox pbxpeishi;
        private PictureBox pbxshipin;
        private PictureBox pbxshiping;
        private PictureBox pbxshuma;
        private PictureBox pbxwenti;
        private PictureBox pictureBox10;
        private PictureBox pictureBox12;
        private PictureBox pictureBox9;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private WebBrowser wbSeller;
        private WebBrowser wbsPropety;
        private WebBrowser wbsYear;
        private WebBrowser webBrowser1;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        /// <summary>
        /// These five strings stay empty until the background list is read; they are written on the
        /// worker thread and read later by the link-label handlers on the UI thread.
        /// </summary>
        private string IsShowAd = "";
        private string WebTitle1 = "";
        private string WebUrl1 = "";
        private string WebTitle2 = "";
        private string WebUrl2 = "";

        public Form1()
        {
            this.InitializeComponent();
            // The handle exists before the thread starts, so that InvokeRequired is true for its UI
            // actions below even when the list arrives before the form is shown.
            this.CreateHandle();
            // A background thread does not keep the process alive, so closing the form ends the
            // check wherever it is.
            Thread thread = new Thread(new ThreadStart(this.checkUpdateLoad)) {
                IsBackground = true
            };
            thread.Start();
        }

        /// <summary>
        /// Runs on the worker thread and never touches a control directly; all UI work goes through
        /// Invoke. Any failure, whether network, XML parse, a missing child element
        /// (SelectSingleNode yields null) or a child that is not an element, lands in the empty
        /// catch and ends the check with no message.
        /// </summary>
        public void checkUpdateLoad()
        {
            try
            {
                // The response of this first request is closed unread; only the second request's
                // body is parsed. Both URLs are built by plain concatenation, so SoftListUrl must
                // end with its separator.
                System.Net.WebRequest.Create(Settings.Default.SoftListUrl + "GetSoftList/SYJForm.aspx").GetResponse().Close();
                XmlDocument document = new XmlDocument();
                // With no resolver the loader does not fetch external DTDs or entities named in
                // the downloaded XML.
                document.XmlResolver = null;
                using (System.Net.WebResponse response = System.Net.WebRequest.Create(Settings.Default.SoftListUrl + "GetSoftListXML/SYJForm.xml").GetResponse())
                {
                    document.Load(response.GetResponseStream());
                }
                XmlNodeList childNodes = document.SelectSingleNode("GetSoftResult").ChildNodes;
                if (childNodes != null)
                {
                    // Each child of GetSoftResult is handled in order, and the shared fields are
                    // overwritten per element, so with several elements the link labels end up
                    // showing the last one processed.
                    foreach (XmlElement element in childNodes)
                    {
                        // A fresh UpdateItem per element lets the delegates handed to Invoke carry
                        // this element's message and URL rather than later values.
                        UpdateItem item = new UpdateItem();
                        string isShowMsg = element.SelectSingleNode("IsShowMsg").InnerText;
                        item.Msg = element.SelectSingleNode("Msg").InnerText;
                        string isOpenUrl = element.SelectSingleNode("IsOpenUrl").InnerText;
                        item.OpenUrl = element.SelectSingleNode("OpenUrl").InnerText;
                        string isRun = element.SelectSingleNode("IsRun").InnerText;
                        this.IsShowAd = element.SelectSingleNode("IsShowAd").InnerText;
                        this.WebTitle1 = element.SelectSingleNode("WebTitle1").InnerText;
                        this.WebUrl1 = element.SelectSingleNode("WebUrl1").InnerText;
                        this.WebTitle2 = element.SelectSingleNode("WebTitle2").InnerText;
                        this.WebUrl2 = element.SelectSingleNode("WebUrl2").InnerText;
                        // Every UI action is marshalled only when InvokeRequired is true. If the
                        // control's handle no longer exists (the form was closed), InvokeRequired
                        // returns false and the action is silently skipped.
                        if (isShowMsg == "True")
                        {
                            // Invoke blocks this thread until the UI thread has run the delegate,
                            // so a message box here holds up the URL, run and ad checks until it
                            // is dismissed.
                            if (base.InvokeRequired)
                            {
                                base.Invoke(new MethodInvoker(item.ShowMessage));
                            }
                        }
                        if (isOpenUrl == "True")
                        {
                            if (base.InvokeRequired)
                            {
                                base.Invoke(new MethodInvoker(item.OpenInBrowser));
                            }
                        }
                        // Any value other than the exact text "True", including an empty element,
                        // ends the process; the return also stops the loop if the exit was
                        // skipped.
                        if (isRun != "True")
                        {
                            if (base.InvokeRequired)
                            {
                                base.Invoke(new MethodInvoker(() => Environment.Exit(0)));
                            }
                            return;
                        }
                        if (this.IsShowAd == "True")
                        {
                            if (base.InvokeRequired)
                            {
                                // The link titles are assigned on the UI thread, but WebUrl1 and
                                // WebUrl2 are read only when a link is clicked, so the click uses
                                // whatever value the fields hold then.
                                base.Invoke(new MethodInvoker(() => {
                                    this.linkLabel1.Visible = true;
                                    this.linkLabel1.Text = this.WebTitle1;
                                    this.linkLabel2.Visible = true;
                                    this.linkLabel2.Text = this.WebTitle2;
                                }));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The handler is detached while the data source changes because assigning DataSource moves
        /// the selection and would fire it before ValueMember is set, sending a row object instead
        /// of an id into the pages.
        /// </summary>
        public void BindcbxChildHy(int parentId)
        {
            this.cbxChildHy.SelectedIndexChanged -= new EventHandler(this.cbxChildHy_SelectedIndexChanged);
            // A new web-service proxy is created for each call; the call is synchronous, so the UI
            // waits for the table.
            DataTable tbTypeByParent = new SYJForm.WebSYJ.WebService1().GetTbTypeByParent(parentId);
            // A placeholder row with id -1 goes to index 0, so the server's rows start at index 1.
            DataRow row = tbTypeByParent.NewRow();
            row["name"] = "--请选择--";
            row["id"] = -1;
            tbTypeByParent.Rows.InsertAt(row, 0);
            this.cbxChildHy.DataSource = tbTypeByParent;
            this.cbxChildHy.DisplayMember = "name";
            this.cbxChildHy.ValueMember = "id";
            this.cbxChildHy.SelectedIndexChanged += new EventHandler(this.cbxChildHy_SelectedIndexChanged);
            // Selecting index 1 after re-attaching fires the handler once with the first real
            // sub-category. For example, the first tile click binds parent 4's table, puts the
            // placeholder at 0 and pushes row 1's id to all four pages.
            this.cbxChildHy.SelectedIndex = 1;
        }

        /// <summary>
        /// Choosing the placeholder sends -1 to the pages like any other value.
        /// </summary>
        private void cbxChildHy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Document is null until navigation has produced a page: a page that has not loaded
            // yet is skipped. Each named script function must exist in its page.
            this.webBrowser1.Document?.InvokeScript("SetContent", new object[] { this.cbxChildHy.SelectedValue });
            this.wbsPropety.Document?.InvokeScript("SetChildHy", new object[] { this.cbxChildHy.SelectedValue });
            this.wbSeller.Document?.InvokeScript("SetSeller", new object[] { this.cbxChildHy.SelectedValue });
            this.wbsYear.Document?.InvokeScript("SetHy", new object[] { this.cbxChildHy.SelectedValue });
        }

        /// <summary>
        /// components holds designer-created components; it is disposed only on the
        /// explicit-dispose path before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Navigation is asynchronous; until a page finishes, the combo box handler finds no
            // document for it. ServerUrl is prefixed directly, so it needs its trailing separator.
            this.webBrowser1.Navigate(Settings.Default.ServerUrl + "HyInfo.aspx");
            this.wbsPropety.Navigate(Settings.Default.ServerUrl + "Property.aspx");
            this.wbSeller.Navigate(Settings.Default.ServerUrl + "Seller.aspx");
            this.wbsYear.Navigate(Settings.Default.ServerUrl + "CompareYear.aspx");
        }

        /// <summary>
        /// Builds the layout: a left panel with a background image and stacked picture tiles, a
        /// four-tab control each filled by a docked browser, and a top group box with the title
        /// labels, the combo box and two hidden link labels. Tile positions are absolute within
        /// panel1, and only the nine pbx tiles get click and hover handlers; pictureBox9 and
        /// pictureBox10 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pictureBox12 = new PictureBox();
            this.pictureBox9 = new PictureBox();
            this.pictureBox10 = new PictureBox();
            this.pbxshiping = new PictureBox();
            this.pbxwenti = new PictureBox();
            this.pbxshuma = new PictureBox();
            this.pbxshipin = new PictureBox();
            this.pbxjiaju = new PictureBox();
            this.pbxmuying = new PictureBox();
            this.pbxpeishi = new PictureBox();
            this.pbxfushi = new PictureBox();
            this.pbxmeirong = new PictureBox();
            this.panel4 = new Panel();
            this.label3 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.webBrowser1 = new WebBrowser();
            this.tabPage2 = new TabPage();
            this.wbsPropety = new WebBrowser();
            this.tabPage3 = new TabPage();
            this.wbSeller = new WebBrowser();
            this.tabPage4 = new TabPage();
            this.wbsYear = new WebBrowser();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.lblTitle = new Label();
            this.label2 = new Label();
            this.cbxChildHy = new ComboBox();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new Point(500, 0x16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(0x65, 12);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new Point(0x267, 0x16);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(0x65, 12);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "";
            this.linkLabel2.Visible = false;
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            this.groupBox1.Controls.Add(this.linkLabel2);
            this.groupBox1.Controls.Add(this.linkLabel1);
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox12).BeginInit();
            ((ISupportInitialize) this.pictureBox9).BeginInit();
            ((ISupportInitialize) this.pictureBox10).BeginInit();
            ((ISupportInitialize) this.pbxshiping).BeginInit();
            ((ISupportInitialize) this.pbxwenti).BeginInit();
            ((ISupportInitialize) this.pbxshuma).BeginInit();
            ((ISupportInitialize) this.pbxshipin).BeginInit();
            ((ISupportInitialize) this.pbxjiaju).BeginInit();
            ((ISupportInitialize) this.pbxmuying).BeginInit();
            ((ISupportInitialize) this.pbxpeishi).BeginInit();
            ((ISupportInitialize) this.pbxfushi).BeginInit();
            ((ISupportInitialize) this.pbxmeirong).BeginInit();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = Resources.未选中__1_;
            this.panel1.Controls.Add(this.pictureBox12);
            this.panel1.Controls.Add(this.pictureBox9);
            this.panel1.Controls.Add(this.pictureBox10);
            this.panel1.Controls.Add(this.pbxshiping);
            this.panel1.Controls.Add(this.pbxwenti);
            this.panel1.Controls.Add(this.pbxshuma);
            this.panel1.Controls.Add(this.pbxshipin);
            this.panel1.Controls.Add(this.pbxjiaju);
            this.panel1.Controls.Add(this.pbxmuying);
            this.panel1.Controls.Add(this.pbxpeishi);
            this.panel1.Controls.Add(this.pbxfushi);
            this.panel1.Controls.Add(this.pbxmeirong);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Location = new Point(-1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0xa8, 0x296);
            this.panel1.TabIndex = 0;
            this.pictureBox12.Image = Resources.未选中__3_;
            this.pictureBox12.Location = new Point(0, 0);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new Size(0xa8, 30);
            this.pictureBox12.TabIndex = 0x19;
            this.pictureBox12.TabStop = false;
            this.pictureBox9.Image = Resources.未选中__15_;
            this.pictureBox9.Location = new Point(0, 0x1c1);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new Size(0xa8, 40);
            this.pictureBox9.TabIndex = 0x18;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Visible = false;
            this.pictureBox10.Image = Resources.未选中__14_;
            this.pictureBox10.Location = new Point(0, 410);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new Size(0xa8, 0x27);
            this.pictureBox10.TabIndex = 0x16;
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Visible = false;
            this.pbxshiping.Image = Resources.未选中__13_;
            this.pbxshiping.Location = new Point(0, 0x174);
            this.pbxshiping.Name = "pbxshiping";
            this.pbxshiping.Size = new Size(0xa8, 0x26);
            this.pbxshiping.TabIndex = 20;
            this.pbxshiping.TabStop = false;
            this.pbxshiping.Click += new EventHandler(this.pbxshiping_Click);
            this.pbxshiping.MouseEnter += new EventHandler(this.pbxshiping_MouseEnter);
            this.pbxshiping.MouseLeave += new EventHandler(this.pbxshiping_MouseLeave);
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxwenti.Location = new Point(0, 0x133);
            this.pbxwenti.Name = "pbxwenti";
            this.pbxwenti.Size = new Size(0xa8, 40);
            this.pbxwenti.TabIndex = 0x12;
            this.pbxwenti.TabStop = false;
            this.pbxwenti.Click += new EventHandler(this.pbxwenti_Click);
            this.pbxwenti.MouseEnter += new EventHandler(this.pbxwenti_MouseEnter);
            this.pbxwenti.MouseLeave += new EventHandler(this.pbxwenti_MouseLeave);
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxshuma.Location = new Point(0, 0x10d);
            this.pbxshuma.Name = "pbxshuma";
            this.pbxshuma.Size = new Size(0xa8, 0x26);
            this.pbxshuma.TabIndex = 0x10;
            this.pbxshuma.TabStop = false;
            this.pbxshuma.Click += new EventHandler(this.pbxshuma_Click);
            this.pbxshuma.MouseEnter += new EventHandler(this.pbxshuma_MouseEnter);
            this.pbxshuma.MouseLeave += new EventHandler(this.pbxshuma_MouseLeave);
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshipin.Location = new Point(0, 230);
            this.pbxshipin.Name = "pbxshipin";
            this.pbxshipin.Size = new Size(0xa8, 0x27);
            this.pbxshipin.TabIndex = 14;
            this.pbxshipin.TabStop = false;
            this.pbxshipin.Click += new EventHandler(this.pbxshipin_Click);
            this.pbxshipin.MouseEnter += new EventHandler(this.pbxshipin_MouseEnter);
            this.pbxshipin.MouseLeave += new EventHandler(this.pbxshipin_MouseLeave);
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxjiaju.Location = new Point(0, 0x98);
            this.pbxjiaju.Name = "pbxjiaju";
            this.pbxjiaju.Size = new Size(0xa8, 0x26);
            this.pbxjiaju.TabIndex = 12;
            this.pbxjiaju.TabStop = false;
            this.pbxjiaju.Click += new EventHandler(this.pbxjiaju_Click);
            this.pbxjiaju.MouseEnter += new EventHandler(this.pbxjiaju_MouseEnter);
            this.pbxjiaju.MouseLeave += new EventHandler(this.pbxjiaju_MouseLeave);
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxmuying.Location = new Point(0, 190);
            this.pbxmuying.Name = "pbxmuying";
            this.pbxmuying.Size = new Size(0xa8, 40);
            this.pbxmuying.TabIndex = 10;
            this.pbxmuying.TabStop = false;
            this.pbxmuying.Click += new EventHandler(this.pbxmuying_Click);
            this.pbxmuying.MouseEnter += new EventHandler(this.pbxmuying_MouseEnter);
            this.pbxmuying.MouseLeave += new EventHandler(this.pbxmuying_MouseLeave);
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxpeishi.Location = new Point(2, 0x71);
            this.pbxpeishi.Name = "pbxpeishi";
            this.pbxpeishi.Size = new Size(0xa8, 0x27);
            this.pbxpeishi.TabIndex = 8;
            this.pbxpeishi.TabStop = false;
            this.pbxpeishi.Click += new EventHandler(this.pbxpeishi_Click);
            this.pbxpeishi.MouseEnter += new EventHandler(this.pbxpeishi_MouseEnter);
            this.pbxpeishi.MouseLeave += new EventHandler(this.pbxpeishi_MouseLeave);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxfushi.Location = new Point(1, 30);
            this.pbxfushi.Name = "pbxfushi";
            this.pbxfushi.Size = new Size(0xa8, 0x2c);
            this.pbxfushi.TabIndex = 6;
            this.pbxfushi.TabStop = false;
            this.pbxfushi.Click += new EventHandler(this.pbxfushi_Click);
            this.pbxfushi.MouseEnter += new EventHandler(this.pbxfushi_MouseEnter);
            this.pbxfushi.MouseLeave += new EventHandler(this.pbxfushi_MouseLeave);
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxmeirong.Location = new Point(1, 0x4a);
            this.pbxmeirong.Name = "pbxmeirong";
            this.pbxmeirong.Size = new Size(0xa8, 0x27);
            this.pbxmeirong.TabIndex = 4;
            this.pbxmeirong.TabStop = false;
            this.pbxmeirong.Click += new EventHandler(this.pbxmeirong_Click);
            this.pbxmeirong.MouseEnter += new EventHandler(this.pbxmeirong_MouseEnter);
            this.pbxmeirong.MouseLeave += new EventHandler(this.pbxmeirong_MouseLeave);
            this.panel4.BackColor = SystemColors.ControlLight;
            this.panel4.Controls.Add(this.label3);
            this.panel4.Location = new Point(2, 0x15b);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0xa5, 0x19);
            this.panel4.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x30, 7);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x3b, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = " 软件服务";
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new Point(0xac, 0x3d);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x3f6, 0x295);
            this.tabControl1.TabIndex = 1;
            this.tabPage1.BackColor = Color.DimGray;
            this.tabPage1.Controls.Add(this.webBrowser1);
            this.tabPage1.Location = new Point(4, 0x16);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x3ee, 0x27b);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "市场行情";
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(3, 3);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(0x3e8, 0x275);
            this.webBrowser1.TabIndex = 0;
            this.tabPage2.Controls.Add(this.wbsPropety);
            this.tabPage2.Location = new Point(4, 0x16);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x3ee, 0x27b);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "属性细节全年竞争度";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.wbsPropety.Dock = DockStyle.Fill;
            this.wbsPropety.Location = new Point(3, 3);
            this.wbsPropety.MinimumSize = new Size(20, 20);
            this.wbsPropety.Name = "wbsPropety";
            this.wbsPropety.Size = new Size(0x3e8, 0x275);
            this.wbsPropety.TabIndex = 0;
            this.tabPage3.Controls.Add(this.wbSeller);
            this.tabPage3.Location = new Point(4, 0x16);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(0x3ee, 0x27b);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "卖家商圈";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.wbSeller.Dock = DockStyle.Fill;
            this.wbSeller.Location = new Point(0, 0);
            this.wbSeller.MinimumSize = new Size(20, 20);
            this.wbSeller.Name = "wbSeller";
            this.wbSeller.Size = new Size(0x3ee, 0x27b);
            this.wbSeller.TabIndex = 1;
            this.tabPage4.Controls.Add(this.wbsYear);
            this.tabPage4.Location = new Point(4, 0x16);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(0x3ee, 0x27b);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "行业年度对比";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.wbsYear.Dock = DockStyle.Fill;
            this.wbsYear.Location = new Point(0, 0);
            this.wbsYear.MinimumSize = new Size(20, 20);
            this.wbsYear.Name = "wbsYear";
            this.wbsYear.Size = new Size(0x3ee, 0x27b);
            this.wbsYear.TabIndex = 0;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblTitle);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxChildHy);
            this.groupBox1.Location = new Point(0xac, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x3ef, 0x34);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择子行业";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 0x17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "当前主行业：";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(0x63, 0x17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0, 12);
            this.lblTitle.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xa4, 0x17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "请选择子行业：";
            this.cbxChildHy.FormattingEnabled = true;
            this.cbxChildHy.Location = new Point(0x11a, 20);
            this.cbxChildHy.Name = "cbxChildHy";
            this.cbxChildHy.Size = new Size(0xbb, 20);
            this.cbxChildHy.TabIndex = 0;
            this.cbxChildHy.Text = "--请选择--";
            this.cbxChildHy.SelectedIndexChanged += new EventHandler(this.cbxChildHy_SelectedIndexChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x4a0, 0x296);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.panel1);
            base.Name = "Form1";
            this.Text = "青禾淘宝市场魔方";
            base.Load += new EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox12).EndInit();
            ((ISupportInitialize) this.pictureBox9).EndInit();
            ((ISupportInitialize) this.pictureBox10).EndInit();
            ((ISupportInitialize) this.pbxshiping).EndInit();
            ((ISupportInitialize) this.pbxwenti).EndInit();
            ((ISupportInitialize) this.pbxshuma).EndInit();
            ((ISupportInitialize) this.pbxshipin).EndInit();
            ((ISupportInitialize) this.pbxjiaju).EndInit();
            ((ISupportInitialize) this.pbxmuying).EndInit();
            ((ISupportInitialize) this.pbxpeishi).EndInit();
            ((ISupportInitialize) this.pbxfushi).EndInit();
            ((ISupportInitialize) this.pbxmeirong).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Each tile click follows one pattern: set the title, rebind the sub-categories for that
        /// tile's parent id, then give this tile its selected image and all others their unselected
        /// one. The title is set first so the MouseLeave check already sees it.
        /// </summary>
        private void pbxfushi_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "服饰";
            this.BindcbxChildHy(4);
            this.pbxfushi.Image = Resources.已选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        /// <summary>
        /// Hover always shows the selected image; MouseLeave decides whether it stays.
        /// </summary>
        private void pbxfushi_MouseEnter(object sender, EventArgs e)
        {
            this.pbxfushi.Image = Resources.已选中__4_;
        }

        /// <summary>
        /// The image reverts only when lblTitle holds a different title, so the clicked tile keeps
        /// its highlight after the pointer leaves. The comparison is against the exact string
        /// written in the click handler, so both must change together.
        /// </summary>
        private void pbxfushi_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "服饰")
            {
                this.pbxfushi.Image = Resources.未选中__4_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 6.
        /// </summary>
        private void pbxjiaju_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "家居";
            this.BindcbxChildHy(6);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.已选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxjiaju_MouseEnter(object sender, EventArgs e)
        {
            this.pbxjiaju.Image = Resources.已选中__7_;
        }

        private void pbxjiaju_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "家居")
            {
                this.pbxjiaju.Image = Resources.未选中__7_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 3.
        /// </summary>
        private void pbxmeirong_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "美容";
            this.BindcbxChildHy(3);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.已选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxmeirong_MouseEnter(object sender, EventArgs e)
        {
            this.pbxmeirong.Image = Resources.已选中__5_;
        }

        private void pbxmeirong_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "美容")
            {
                this.pbxmeirong.Image = Resources.未选中__5_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 7.
        /// </summary>
        private void pbxmuying_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "母婴";
            this.BindcbxChildHy(7);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.已选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxmuying_MouseEnter(object sender, EventArgs e)
        {
            this.pbxmuying.Image = Resources.已选中__8_;
        }

        private void pbxmuying_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "母婴")
            {
                this.pbxmuying.Image = Resources.未选中__8_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 5.
        /// </summary>
        private void pbxpeishi_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "配饰";
            this.BindcbxChildHy(5);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.已选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxpeishi_MouseEnter(object sender, EventArgs e)
        {
            this.pbxpeishi.Image = Resources.已选中__6_;
        }

        private void pbxpeishi_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "配饰")
            {
                this.pbxpeishi.Image = Resources.未选中__6_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 8.
        /// </summary>
        private void pbxshipin_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "食品";
            this.BindcbxChildHy(8);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.已选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxshipin_MouseEnter(object sender, EventArgs e)
        {
            this.pbxshipin.Image = Resources.已选中__9_;
        }

        private void pbxshipin_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "食品")
            {
                this.pbxshipin.Image = Resources.未选中__9_;
            }
        }

        /// <summary>
        /// Unlike the other tiles this one does not rebind, so the combo box and pages keep the
        /// previous category's data while this tile shows as selected; a modal message box follows.
        /// </summary>
        private void pbxshiping_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "视频";
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.已选中__13_;
            MessageBox.Show("视频正在开发中...");
        }

        private void pbxshiping_MouseEnter(object sender, EventArgs e)
        {
            this.pbxshiping.Image = Resources.已选中__13_;
        }

        private void pbxshiping_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "视频")
            {
                this.pbxshiping.Image = Resources.未选中__13_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 2.
        /// </summary>
        private void pbxshuma_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "数码";
            this.BindcbxChildHy(2);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.已选中__10_;
            this.pbxwenti.Image = Resources.未选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxshuma_MouseEnter(object sender, EventArgs e)
        {
            this.pbxshuma.Image = Resources.已选中__10_;
        }

        private void pbxshuma_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "数码")
            {
                this.pbxshuma.Image = Resources.未选中__10_;
            }
        }

        /// <summary>
        /// Same pattern with parent id 9.
        /// </summary>
        private void pbxwenti_Click(object sender, EventArgs e)
        {
            this.lblTitle.Text = "文体";
            this.BindcbxChildHy(9);
            this.pbxfushi.Image = Resources.未选中__4_;
            this.pbxmeirong.Image = Resources.未选中__5_;
            this.pbxpeishi.Image = Resources.未选中__6_;
            this.pbxjiaju.Image = Resources.未选中__7_;
            this.pbxmuying.Image = Resources.未选中__8_;
            this.pbxshipin.Image = Resources.未选中__9_;
            this.pbxshuma.Image = Resources.未选中__10_;
            this.pbxwenti.Image = Resources.已选中__11_;
            this.pbxshiping.Image = Resources.未选中__13_;
        }

        private void pbxwenti_MouseEnter(object sender, EventArgs e)
        {
            this.pbxwenti.Image = Resources.已选中__11_;
        }

        private void pbxwenti_MouseLeave(object sender, EventArgs e)
        {
            if (this.lblTitle.Text != "文体")
            {
                this.pbxwenti.Image = Resources.未选中__11_;
            }
        }

        /// <summary>
        /// WebUrl2 is empty until the remote list arrives; ToWebUrl turns that into null, so
        /// nothing is launched.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = ToWebUrl(this.WebUrl2);
            if (url != null)
            {
                // The browser is started by executable name with the checked URL as its argument;
                // the result of Process.Start is not kept.
                Process.Start("IEXPLORE.EXE", url);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = ToWebUrl(this.WebUrl1);
            if (url != null)
            {
                Process.Start("IEXPLORE.EXE", url);
            }
        }

        /// <summary>
        /// Returns the normalized absolute form only for an absolute URI whose scheme is http or
        /// https; relative text, empty or null input, and other schemes such as file or mailto
        /// return null, which every caller treats as "do not launch".
        /// </summary>
        private static string ToWebUrl(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return uri.AbsoluteUri;
            }
            return null;
        }

        /// <summary>
        /// A small carrier for one list element's message and URL, whose methods match
        /// MethodInvoker so they can be passed straight to Invoke and run on the UI thread.
        /// </summary>
        private sealed class UpdateItem
        {
            public string Msg;
            public string OpenUrl;

            public void ShowMessage()
            {
                MessageBox.Show(this.Msg);
            }

            /// <summary>
            /// The remote OpenUrl passes the same http/https check as the link labels before any
            /// process is started.
            /// </summary>
            public void OpenInBrowser()
            {
                string url = ToWebUrl(this.OpenUrl);
                if (url != null)
                {
                    Process.Start("IEXPLORE.EXE", url);
                }
            }
        }
    }
}
