/*
 * Builds a three-column edit panel of labeled fields, each also added to Items and routed to
 * OnValueChanged.
 */
using System.Drawing;
using System.Windows.Forms;
using Common;
using FA.FiInb;
namespace FA.FiInb.Base
{
public partial class DocEditPanel : FormEditPanel
{
/// <summary>
/// Every field is added to Panel0 between its ReputBeginAll and ReputEndAll calls.
/// </summary>
protected override void InitializeComponent()
{
base.InitializeComponent();

			this.comboBoxTable = new System.Data.DataTable("comboBox");
			this.comboBoxTable.Columns.AddRange(new System.Data.DataColumn[] {
			new System.Data.DataColumn("DIR",typeof(string)),
			new System.Data.DataColumn("CDIR",typeof(string)),
			new System.Data.DataColumn("TITLE",typeof(string)),
			new System.Data.DataColumn("DEFAULTVALUE",typeof(string))});
			this.comboBoxTable.CaseSensitive = true;
			this.comboBoxTable.BeginLoadData();
			this.comboBoxTable.LoadDataRow(new object[] {".","_NULL","",""}, true);
			this.comboBoxTable.EndLoadData();
			
this.Panel0.Engineer.ReputBeginAll(new Common.RouteArgs(this));this.Panel0.Name="Panel0";
this.Panel0.Text="基本信息";
this.Panel0.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
this.Panel0.Ratio = 1f;
this.Panel0.ColumnsCount=3;
			
			
			this.GRPCDIR_label.Name = "GRPCDIR_label";
			this.GRPCDIR_label.Size = new System.Drawing.Size(120, 21);
			this.GRPCDIR_label.Text = "单位编号";
			this.GRPCDIR_label.TextAlign = ContentAlignment.MiddleRight;
			this.GRPCDIR_label.Dock = DockStyle.Left;
			this.GRPCDIR.Dock = DockStyle.Fill;
			this.GRPCDIR.Name = "GRPCDIR";
			this.GRPCDIR.ForeColor = Color.Blue;
			this.GRPCDIR_item.Title = "单位编号";
			this.GRPCDIR_item.Name = "GRPCDIR";
			this.GRPCDIR_item.Label = this.GRPCDIR_label;
			this.GRPCDIR_item.Control = this.GRPCDIR;
			this.GRPCDIR_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.GRPCDIR_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.GRPCDIR_item);
this.Items.Add(this.GRPCDIR_item);

			
			
			this.GRPTITLE_label.Name = "GRPTITLE_label";
			this.GRPTITLE_label.Size = new System.Drawing.Size(120, 21);
			this.GRPTITLE_label.Text = "单位名称";
			this.GRPTITLE_label.TextAlign = ContentAlignment.MiddleRight;
			this.GRPTITLE_label.Dock = DockStyle.Left;
			this.GRPTITLE.Dock = DockStyle.Fill;
			this.GRPTITLE.Name = "GRPTITLE";
			this.GRPTITLE.ForeColor = Color.Blue;
			this.GRPTITLE_item.Title = "单位名称";
			this.GRPTITLE_item.Name = "GRPTITLE";
			this.GRPTITLE_item.Label = this.GRPTITLE_label;
			this.GRPTITLE_item.Control = this.GRPTITLE;
			this.GRPTITLE_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.GRPTITLE_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.GRPTITLE_item);
this.Items.Add(this.GRPTITLE_item);

			
			
			this.B1_label.Name = "B1_label";
			this.B1_label.Size = new System.Drawing.Size(120, 21);
			this.B1_label.Text = "收入合计";
			this.B1_label.TextAlign = ContentAlignment.MiddleRight;
			this.B1_label.Dock = DockStyle.Left;
			this.B1.Dock = DockStyle.Fill;
			this.B1.Name = "B1";
			this.B1.ForeColor = Color.Blue;
			this.B1_item.Title = "收入合计";
			this.B1_item.Name = "B1";
			this.B1_item.Label = this.B1_label;
			this.B1_item.Control = this.B1;
			this.B1_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B1_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B1_item);
this.Items.Add(this.B1_item);

			
			
			this.B2_label.Name = "B2_label";
			this.B2_label.Size = new System.Drawing.Size(120, 21);
			this.B2_label.Text = "土地收入";
			this.B2_label.TextAlign = ContentAlignment.MiddleRight;
			this.B2_label.Dock = DockStyle.Left;
			this.B2.Dock = DockStyle.Fill;
			this.B2.Name = "B2";
			this.B2.ForeColor = Color.Blue;
			this.B2_item.Title = "土地收入";
			this.B2_item.Name = "B2";
			this.B2_item.Label = this.B2_label;
			this.B2_item.Control = this.B2;
			this.B2_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B2_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B2_item);
this.Items.Add(this.B2_item);

			
			
			this.B3_label.Name = "B3_label";
			this.B3_label.Size = new System.Drawing.Size(120, 21);
			this.B3_label.Text = "厂房收入";
			this.B3_label.TextAlign = ContentAlignment.MiddleRight;
			this.B3_label.Dock = DockStyle.Left;
			this.B3.Dock = DockStyle.Fill;
			this.B3.Name = "B3";
			this.B3.ForeColor = Color.Blue;
			this.B3_item.Title = "厂房收入";
			this.B3_item.Name = "B3";
			this.B3_item.Label = this.B3_label;
			this.B3_item.Control = this.B3;
			this.B3_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B3_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B3_item);
this.Items.Add(this.B3_item);

			
			
			this.B4_label.Name = "B4_label";
			this.B4_label.Size = new System.Drawing.Size(120, 21);
			this.B4_label.Text = "商铺收入";
			this.B4_label.TextAlign = ContentAlignment.MiddleRight;
			this.B4_label.Dock = DockStyle.Left;
			this.B4.Dock = DockStyle.Fill;
			this.B4.Name = "B4";
			this.B4.ForeColor = Color.Blue;
			this.B4_item.Title = "商铺收入";
			this.B4_item.Name = "B4";
			this.B4_item.Label = this.B4_label;
			this.B4_item.Control = this.B4;
			this.B4_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B4_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B4_item);
this.Items.Add(this.B4_item);

			
			
			this.B5_label.Name = "B5_label";
			this.B5_label.Size = new System.Drawing.Size(120, 21);
			this.B5_label.Text = "市场收入";
			this.B5_label.TextAlign = ContentAlignment.MiddleRight;
			this.B5_label.Dock = DockStyle.Left;
			this.B5.Dock = DockStyle.Fill;
			this.B5.Name = "B5";
			this.B5.ForeColor = Color.Blue;
			this.B5_item.Title = "市场收入";
			this.B5_item.Name = "B5";
			this.B5_item.Label = this.B5_label;
			this.B5_item.Control = this.B5;
			this.B5_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B5_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B5_item);
this.Items.Add(this.B5_item);

			
			
			this.B6_label.Name = "B6_label";
			this.B6_label.Size = new System.Drawing.Size(120, 21);
			this.B6_label.Text = "住房收入";
			this.B6_label.TextAlign = ContentAlignment.MiddleRight;
			this.B6_label.Dock = DockStyle.Left;
			this.B6.Dock = DockStyle.Fill;
			this.B6.Name = "B6";
			this.B6.ForeColor = Color.Blue;
			this.B6_item.Title = "住房收入";
			this.B6_item.Name = "B6";
			this.B6_item.Label = this.B6_label;
			this.B6_item.Control = this.B6;
			this.B6_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B6_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B6_item);
this.Items.Add(this.B6_item);

			
			
			this.B7_label.Name = "B7_label";
			this.B7_label.Size = new System.Drawing.Size(120, 21);
			this.B7_label.Text = "开发用地收入";
			this.B7_label.TextAlign = ContentAlignment.MiddleRight;
			this.B7_label.Dock = DockStyle.Left;
			this.B7.Dock = DockStyle.Fill;
			this.B7.Name = "B7";
			this.B7.ForeColor = Color.Blue;
			this.B7_item.Title = "开发用地收入";
			this.B7_item.Name = "B7";
			this.B7_item.Label = this.B7_label;
			this.B7_item.Control = this.B7;
			this.B7_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B7_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B7_item);
this.Items.Add(this.B7_item);

			
			
			this.B8_label.Name = "B8_label";
			this.B8_label.Size = new System.Drawing.Size(120, 21);
			this.B8_label.Text = "其他收入";
			this.B8_label.TextAlign = ContentAlignment.MiddleRight;
			this.B8_label.Dock = DockStyle.Left;
			this.B8.Dock = DockStyle.Fill;
			this.B8.Name = "B8";
			this.B8.ForeColor = Color.Blue;
			this.B8_item.Title = "其他收入";
			this.B8_item.Name = "B8";
			this.B8_item.Label = this.B8_label;
			this.B8_item.Control = this.B8;
			this.B8_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B8_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B8_item);
this.Items.Add(this.B8_item);

			
			
			this.B9_label.Name = "B9_label";
			this.B9_label.Size = new System.Drawing.Size(120, 21);
			this.B9_label.Text = "捐赠收入";
			this.B9_label.TextAlign = ContentAlignment.MiddleRight;
			this.B9_label.Dock = DockStyle.Left;
			this.B9.Dock = DockStyle.Fill;
			this.B9.Name = "B9";
			this.B9.ForeColor = Color.Blue;
			this.B9_item.Title = "捐赠收入";
			this.B9_item.Name = "B9";
			this.B9_item.Label = this.B9_label;
			this.B9_item.Control = this.B9;
			this.B9_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B9_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B9_item);
this.Items.Add(this.B9_item);

			
			
			this.B10_label.Name = "B10_label";
			this.B10_label.Size = new System.Drawing.Size(142, 21);
			this.B10_label.Text = "垃圾管理费收入";
			this.B10_label.TextAlign = ContentAlignment.MiddleRight;
			this.B10_label.Dock = DockStyle.Left;
			this.B10.Dock = DockStyle.Fill;
			this.B10.Name = "B10";
			this.B10.ForeColor = Color.Blue;
			this.B10_item.Title = "垃圾管理费收入";
			this.B10_item.Name = "B10";
			this.B10_item.Label = this.B10_label;
			this.B10_item.Control = this.B10;
			this.B10_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B10_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B10_item);
this.Items.Add(this.B10_item);

			
			
			this.B11_label.Name = "B11_label";
			this.B11_label.Size = new System.Drawing.Size(120, 21);
			this.B11_label.Text = "联防治保收入";
			this.B11_label.TextAlign = ContentAlignment.MiddleRight;
			this.B11_label.Dock = DockStyle.Left;
			this.B11.Dock = DockStyle.Fill;
			this.B11.Name = "B11";
			this.B11.ForeColor = Color.Blue;
			this.B11_item.Title = "联防治保收入";
			this.B11_item.Name = "B11";
			this.B11_item.Label = this.B11_label;
			this.B11_item.Control = this.B11;
			this.B11_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B11_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B11_item);
this.Items.Add(this.B11_item);

			
			
			this.B12_label.Name = "B12_label";
			this.B12_label.Size = new System.Drawing.Size(142, 21);
			this.B12_label.Text = "其他经常性收入";
			this.B12_label.TextAlign = ContentAlignment.MiddleRight;
			this.B12_label.Dock = DockStyle.Left;
			this.B12.Dock = DockStyle.Fill;
			this.B12.Name = "B12";
			this.B12.ForeColor = Color.Blue;
			this.B12_item.Title = "其他经常性收入";
			this.B12_item.Name = "B12";
			this.B12_item.Label = this.B12_label;
			this.B12_item.Control = this.B12;
			this.B12_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B12_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B12_item);
this.Items.Add(this.B12_item);

			
			
			this.B13_label.Name = "B13_label";
			this.B13_label.Size = new System.Drawing.Size(162, 21);
			this.B13_label.Text = "其他非经常性收入";
			this.B13_label.TextAlign = ContentAlignment.MiddleRight;
			this.B13_label.Dock = DockStyle.Left;
			this.B13.Dock = DockStyle.Fill;
			this.B13.Name = "B13";
			this.B13.ForeColor = Color.Blue;
			this.B13_item.Title = "其他非经常性收入";
			this.B13_item.Name = "B13";
			this.B13_item.Label = this.B13_label;
			this.B13_item.Control = this.B13;
			this.B13_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B13_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B13_item);
this.Items.Add(this.B13_item);

			
			
			this.B14_label.Name = "B14_label";
			this.B14_label.Size = new System.Drawing.Size(120, 21);
			this.B14_label.Text = "各级补助收入";
			this.B14_label.TextAlign = ContentAlignment.MiddleRight;
			this.B14_label.Dock = DockStyle.Left;
			this.B14.Dock = DockStyle.Fill;
			this.B14.Name = "B14";
			this.B14.ForeColor = Color.Blue;
			this.B14_item.Title = "各级补助收入";
			this.B14_item.Name = "B14";
			this.B14_item.Label = this.B14_label;
			this.B14_item.Control = this.B14;
			this.B14_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B14_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B14_item);
this.Items.Add(this.B14_item);

			
			
			this.B15_label.Name = "B15_label";
			this.B15_label.Size = new System.Drawing.Size(120, 21);
			this.B15_label.Text = "支出合计";
			this.B15_label.TextAlign = ContentAlignment.MiddleRight;
			this.B15_label.Dock = DockStyle.Left;
			this.B15.Dock = DockStyle.Fill;
			this.B15.Name = "B15";
			this.B15.ForeColor = Color.Blue;
			this.B15_item.Title = "支出合计";
			this.B15_item.Name = "B15";
			this.B15_item.Label = this.B15_label;
			this.B15_item.Control = this.B15;
			this.B15_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B15_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B15_item);
this.Items.Add(this.B15_item);

			
			
			this.B16_label.Name = "B16_label";
			this.B16_label.Size = new System.Drawing.Size(120, 21);
			this.B16_label.Text = "修缮费";
			this.B16_label.TextAlign = ContentAlignment.MiddleRight;
			this.B16_label.Dock = DockStyle.Left;
			this.B16.Dock = DockStyle.Fill;
			this.B16.Name = "B16";
			this.B16.ForeColor = Color.Blue;
			this.B16_item.Title = "修缮费";
			this.B16_item.Name = "B16";
			this.B16_item.Label = this.B16_label;
			this.B16_item.Control = this.B16;
			this.B16_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B16_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B16_item);
this.Items.Add(this.B16_item);

			
			
			this.B17_label.Name = "B17_label";
			this.B17_label.Size = new System.Drawing.Size(120, 21);
			this.B17_label.Text = "税金支出";
			this.B17_label.TextAlign = ContentAlignment.MiddleRight;
			this.B17_label.Dock = DockStyle.Left;
			this.B17.Dock = DockStyle.Fill;
			this.B17.Name = "B17";
			this.B17.ForeColor = Color.Blue;
			this.B17_item.Title = "税金支出";
			this.B17_item.Name = "B17";
			this.B17_item.Label = this.B17_label;
			this.B17_item.Control = this.B17;
			this.B17_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B17_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B17_item);
this.Items.Add(this.B17_item);

			
			
			this.B18_label.Name = "B18_label";
			this.B18_label.Size = new System.Drawing.Size(120, 21);
			this.B18_label.Text = "办证费";
			this.B18_label.TextAlign = ContentAlignment.MiddleRight;
			this.B18_label.Dock = DockStyle.Left;
			this.B18.Dock = DockStyle.Fill;
			this.B18.Name = "B18";
			this.B18.ForeColor = Color.Blue;
			this.B18_item.Title = "办证费";
			this.B18_item.Name = "B18";
			this.B18_item.Label = this.B18_label;
			this.B18_item.Control = this.B18;
			this.B18_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B18_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B18_item);
this.Items.Add(this.B18_item);

			
			
			this.B19_label.Name = "B19_label";
			this.B19_label.Size = new System.Drawing.Size(120, 21);
			this.B19_label.Text = "市场费用";
			this.B19_label.TextAlign = ContentAlignment.MiddleRight;
			this.B19_label.Dock = DockStyle.Left;
			this.B19.Dock = DockStyle.Fill;
			this.B19.Name = "B19";
			this.B19.ForeColor = Color.Blue;
			this.B19_item.Title = "市场费用";
			this.B19_item.Name = "B19";
			this.B19_item.Label = this.B19_label;
			this.B19_item.Control = this.B19;
			this.B19_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B19_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B19_item);
this.Items.Add(this.B19_item);

			
			
			this.B20_label.Name = "B20_label";
			this.B20_label.Size = new System.Drawing.Size(120, 21);
			this.B20_label.Text = "开发用地支出";
			this.B20_label.TextAlign = ContentAlignment.MiddleRight;
			this.B20_label.Dock = DockStyle.Left;
			this.B20.Dock = DockStyle.Fill;
			this.B20.Name = "B20";
			this.B20.ForeColor = Color.Blue;
			this.B20_item.Title = "开发用地支出";
			this.B20_item.Name = "B20";
			this.B20_item.Label = this.B20_label;
			this.B20_item.Control = this.B20;
			this.B20_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B20_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B20_item);
this.Items.Add(this.B20_item);

			
			
			this.B21_label.Name = "B21_label";
			this.B21_label.Size = new System.Drawing.Size(142, 21);
			this.B21_label.Text = "经营设备折旧费";
			this.B21_label.TextAlign = ContentAlignment.MiddleRight;
			this.B21_label.Dock = DockStyle.Left;
			this.B21.Dock = DockStyle.Fill;
			this.B21.Name = "B21";
			this.B21.ForeColor = Color.Blue;
			this.B21_item.Title = "经营设备折旧费";
			this.B21_item.Name = "B21";
			this.B21_item.Label = this.B21_label;
			this.B21_item.Control = this.B21;
			this.B21_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B21_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B21_item);
this.Items.Add(this.B21_item);

			
			
			this.B22_label.Name = "B22_label";
			this.B22_label.Size = new System.Drawing.Size(120, 21);
			this.B22_label.Text = "递延资产摊销";
			this.B22_label.TextAlign = ContentAlignment.MiddleRight;
			this.B22_label.Dock = DockStyle.Left;
			this.B22.Dock = DockStyle.Fill;
			this.B22.Name = "B22";
			this.B22.ForeColor = Color.Blue;
			this.B22_item.Title = "递延资产摊销";
			this.B22_item.Name = "B22";
			this.B22_item.Label = this.B22_label;
			this.B22_item.Control = this.B22;
			this.B22_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B22_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B22_item);
this.Items.Add(this.B22_item);

			
			
			this.B23_label.Name = "B23_label";
			this.B23_label.Size = new System.Drawing.Size(120, 21);
			this.B23_label.Text = "其他经营支出";
			this.B23_label.TextAlign = ContentAlignment.MiddleRight;
			this.B23_label.Dock = DockStyle.Left;
			this.B23.Dock = DockStyle.Fill;
			this.B23.Name = "B23";
			this.B23.ForeColor = Color.Blue;
			this.B23_item.Title = "其他经营支出";
			this.B23_item.Name = "B23";
			this.B23_item.Label = this.B23_label;
			this.B23_item.Control = this.B23;
			this.B23_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B23_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B23_item);
this.Items.Add(this.B23_item);

			
			
			this.B24_label.Name = "B24_label";
			this.B24_label.Size = new System.Drawing.Size(120, 21);
			this.B24_label.Text = "工资及补贴";
			this.B24_label.TextAlign = ContentAlignment.MiddleRight;
			this.B24_label.Dock = DockStyle.Left;
			this.B24.Dock = DockStyle.Fill;
			this.B24.Name = "B24";
			this.B24.ForeColor = Color.Blue;
			this.B24_item.Title = "工资及补贴";
			this.B24_item.Name = "B24";
			this.B24_item.Label = this.B24_label;
			this.B24_item.Control = this.B24;
			this.B24_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B24_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B24_item);
this.Items.Add(this.B24_item);

			
			
			this.B25_label.Name = "B25_label";
			this.B25_label.Size = new System.Drawing.Size(120, 21);
			this.B25_label.Text = "办公费";
			this.B25_label.TextAlign = ContentAlignment.MiddleRight;
			this.B25_label.Dock = DockStyle.Left;
			this.B25.Dock = DockStyle.Fill;
			this.B25.Name = "B25";
			this.B25.ForeColor = Color.Blue;
			this.B25_item.Title = "办公费";
			this.B25_item.Name = "B25";
			this.B25_item.Label = this.B25_label;
			this.B25_item.Control = this.B25;
			this.B25_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B25_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B25_item);
this.Items.Add(this.B25_item);

			
			
			this.B26_label.Name = "B26_label";
			this.B26_label.Size = new System.Drawing.Size(120, 21);
			this.B26_label.Text = "其他管理费用";
			this.B26_label.TextAlign = ContentAlignment.MiddleRight;
			this.B26_label.Dock = DockStyle.Left;
			this.B26.Dock = DockStyle.Fill;
			this.B26.Name = "B26";
			this.B26.ForeColor = Color.Blue;
			this.B26_item.Title = "其他管理费用";
			this.B26_item.Name = "B26";
			this.B26_item.Label = this.B26_label;
			this.B26_item.Control = this.B26;
			this.B26_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B26_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B26_item);
this.Items.Add(this.B26_item);

			
			
			this.B27_label.Name = "B27_label";
			this.B27_label.Size = new System.Drawing.Size(120, 21);
			this.B27_label.Text = "报刊订阅费";
			this.B27_label.TextAlign = ContentAlignment.MiddleRight;
			this.B27_label.Dock = DockStyle.Left;
			this.B27.Dock = DockStyle.Fill;
			this.B27.Name = "B27";
			this.B27.ForeColor = Color.Blue;
			this.B27_item.Title = "报刊订阅费";
			this.B27_item.Name = "B27";
			this.B27_item.Label = this.B27_label;
			this.B27_item.Control = this.B27;
			this.B27_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B27_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B27_item);
this.Items.Add(this.B27_item);

			
			
			this.B28_label.Name = "B28_label";
			this.B28_label.Size = new System.Drawing.Size(120, 21);
			this.B28_label.Text = "捐赠支出";
			this.B28_label.TextAlign = ContentAlignment.MiddleRight;
			this.B28_label.Dock = DockStyle.Left;
			this.B28.Dock = DockStyle.Fill;
			this.B28.Name = "B28";
			this.B28.ForeColor = Color.Blue;
			this.B28_item.Title = "捐赠支出";
			this.B28_item.Name = "B28";
			this.B28_item.Label = this.B28_label;
			this.B28_item.Control = this.B28;
			this.B28_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B28_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B28_item);
this.Items.Add(this.B28_item);

			
			
			this.B29_label.Name = "B29_label";
			this.B29_label.Size = new System.Drawing.Size(162, 21);
			this.B29_label.Text = "经常性的其他支出";
			this.B29_label.TextAlign = ContentAlignment.MiddleRight;
			this.B29_label.Dock = DockStyle.Left;
			this.B29.Dock = DockStyle.Fill;
			this.B29.Name = "B29";
			this.B29.ForeColor = Color.Blue;
			this.B29_item.Title = "经常性的其他支出";
			this.B29_item.Name = "B29";
			this.B29_item.Label = this.B29_label;
			this.B29_item.Control = this.B29;
			this.B29_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B29_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B29_item);
this.Items.Add(this.B29_item);

			
			
			this.B30_label.Name = "B30_label";
			this.B30_label.Size = new System.Drawing.Size(181, 21);
			this.B30_label.Text = "非经常性的其他支出";
			this.B30_label.TextAlign = ContentAlignment.MiddleRight;
			this.B30_label.Dock = DockStyle.Left;
			this.B30.Dock = DockStyle.Fill;
			this.B30.Name = "B30";
			this.B30.ForeColor = Color.Blue;
			this.B30_item.Title = "非经常性的其他支出";
			this.B30_item.Name = "B30";
			this.B30_item.Label = this.B30_label;
			this.B30_item.Control = this.B30;
			this.B30_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B30_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B30_item);
this.Items.Add(this.B30_item);

			
			
			this.B31_label.Name = "B31_label";
			this.B31_label.Size = new System.Drawing.Size(120, 21);
			this.B31_label.Text = "收益分配合计";
			this.B31_label.TextAlign = ContentAlignment.MiddleRight;
			this.B31_label.Dock = DockStyle.Left;
			this.B31.Dock = DockStyle.Fill;
			this.B31.Name = "B31";
			this.B31.ForeColor = Color.Blue;
			this.B31_item.Title = "收益分配合计";
			this.B31_item.Name = "B31";
			this.B31_item.Label = this.B31_label;
			this.B31_item.Control = this.B31;
			this.B31_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B31_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B31_item);
this.Items.Add(this.B31_item);

			
			
			this.B32_label.Name = "B32_label";
			this.B32_label.Size = new System.Drawing.Size(120, 21);
			this.B32_label.Text = "福利事业支出";
			this.B32_label.TextAlign = ContentAlignment.MiddleRight;
			this.B32_label.Dock = DockStyle.Left;
			this.B32.Dock = DockStyle.Fill;
			this.B32.Name = "B32";
			this.B32.ForeColor = Color.Blue;
			this.B32_item.Title = "福利事业支出";
			this.B32_item.Name = "B32";
			this.B32_item.Label = this.B32_label;
			this.B32_item.Control = this.B32;
			this.B32_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B32_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B32_item);
this.Items.Add(this.B32_item);

			
			
			this.B33_label.Name = "B33_label";
			this.B33_label.Size = new System.Drawing.Size(142, 21);
			this.B33_label.Text = "提取公积公益金";
			this.B33_label.TextAlign = ContentAlignment.MiddleRight;
			this.B33_label.Dock = DockStyle.Left;
			this.B33.Dock = DockStyle.Fill;
			this.B33.Name = "B33";
			this.B33.ForeColor = Color.Blue;
			this.B33_item.Title = "提取公积公益金";
			this.B33_item.Name = "B33";
			this.B33_item.Label = this.B33_label;
			this.B33_item.Control = this.B33;
			this.B33_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B33_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B33_item);
this.Items.Add(this.B33_item);

			
			
			this.B34_label.Name = "B34_label";
			this.B34_label.Size = new System.Drawing.Size(142, 21);
			this.B34_label.Text = "村级拨给股份社";
			this.B34_label.TextAlign = ContentAlignment.MiddleRight;
			this.B34_label.Dock = DockStyle.Left;
			this.B34.Dock = DockStyle.Fill;
			this.B34.Name = "B34";
			this.B34.ForeColor = Color.Blue;
			this.B34_item.Title = "村级拨给股份社";
			this.B34_item.Name = "B34";
			this.B34_item.Label = this.B34_label;
			this.B34_item.Control = this.B34;
			this.B34_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B34_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B34_item);
this.Items.Add(this.B34_item);

			
			
			this.B35_label.Name = "B35_label";
			this.B35_label.Size = new System.Drawing.Size(120, 21);
			this.B35_label.Text = "其他分配";
			this.B35_label.TextAlign = ContentAlignment.MiddleRight;
			this.B35_label.Dock = DockStyle.Left;
			this.B35.Dock = DockStyle.Fill;
			this.B35.Name = "B35";
			this.B35.ForeColor = Color.Blue;
			this.B35_item.Title = "其他分配";
			this.B35_item.Name = "B35";
			this.B35_item.Label = this.B35_label;
			this.B35_item.Control = this.B35;
			this.B35_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B35_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B35_item);
this.Items.Add(this.B35_item);

			
			
			this.B36_label.Name = "B36_label";
			this.B36_label.Size = new System.Drawing.Size(142, 21);
			this.B36_label.Text = "年初未分配收益";
			this.B36_label.TextAlign = ContentAlignment.MiddleRight;
			this.B36_label.Dock = DockStyle.Left;
			this.B36.Dock = DockStyle.Fill;
			this.B36.Name = "B36";
			this.B36.ForeColor = Color.Blue;
			this.B36_item.Title = "年初未分配收益";
			this.B36_item.Name = "B36";
			this.B36_item.Label = this.B36_label;
			this.B36_item.Control = this.B36;
			this.B36_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B36_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B36_item);
this.Items.Add(this.B36_item);

			
			
			this.B37_label.Name = "B37_label";
			this.B37_label.Size = new System.Drawing.Size(142, 21);
			this.B37_label.Text = "年末未分配收益";
			this.B37_label.TextAlign = ContentAlignment.MiddleRight;
			this.B37_label.Dock = DockStyle.Left;
			this.B37.Dock = DockStyle.Fill;
			this.B37.Name = "B37";
			this.B37.ForeColor = Color.Blue;
			this.B37_item.Title = "年末未分配收益";
			this.B37_item.Name = "B37";
			this.B37_item.Label = this.B37_label;
			this.B37_item.Control = this.B37;
			this.B37_item.ValueChanged += new System.Windows.Forms.ConvertEventHandler(this.OnValueChanged);
			this.B37_item.AyLayout.DefaultBounds = new System.Drawing.Rectangle(-1, -1, 1, 1);
			this.Panel0.Add(this.B37_item);
this.Items.Add(this.B37_item);
this.Panel0.Engineer.ReputEndAll(new Common.RouteArgs(this));this.PanelViewRow.Controls.Add(this.Panel0);
this.Title="表2";
}}
}
