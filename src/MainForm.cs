/*
 * Builds a maximized menu window whose links open local files, helper forms or web pages. When the
 * registration state reports a registered copy, it posts an encrypted registration string without
 * blocking and parses the decrypted XML reply. The reply fills RecordTable, raises MaxDays and may
 * set IsValidated; a "parametros" element sets the activated flag. The provider link reads those
 * fields to choose between ResultForm and ActivationForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using PrjSensysPFExpressRegDLL;
using Telerik.WinControls;
using Telerik.WinControls.OldShapeEditor;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

public sealed class MainForm : RadForm
{
	private IContainer components;

	private RadGroupBox radGroupBox1;

	private RadTextBox txtValor;

	private RadPanel radPanel4;

	private RadLabel radLabel8;

	private RadPanel radPanel1;

	private RadLabel radLabel1;

	private RadLabel radLabel2;

	private RadLabel radLabel3;

	private RadLabel radLabel4;

	private RadGroupBox radGroupBox2;

	private RadGroupBox radGroupBox3;

	private LinkLabel linkLabel18;

	private LinkLabel linkLabel15;

	private RadPanel radPanel9;

	private RadGroupBox radGroupBox5;

	private LinkLabel linkLabel8;

	private LinkLabel linkLabel16;

	private RadPanel radPanel12;

	private RadGroupBox radGroupBox6;

	private RadGroupBox radGroupBox7;

	private LinkLabel linkLabel19;

	private RadPanel radPanel36;

	private LinkLabel linkLabel20;

	private LinkLabel linkLabel21;

	private RadPanel radPanel11;

	private LinkLabel linkLabel22;

	private LinkLabel linkLabel23;

	private RootRadElement rootRadElement1;

	private CustomShape customShape1;

	private LinkLabel linkLabel33;

	/// <summary>
	/// Only read in the provider link handler, where true skips ResultForm and opens
	/// ActivationForm.
	/// </summary>
	public bool HasLicense;

	/// <summary>
	/// Set true by LoadRecords when any row's due date lies within its from/to range; nothing shown
	/// resets it.
	/// </summary>
	public bool IsValidated;

	/// <summary>
	/// Starts at 0, so rows whose days-to-due count is negative never raise it.
	/// </summary>
	public int MaxDays;

	/// <summary>
	/// Used to embed ActivationForm inside this window's client area.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
	private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

	/// <summary>
	/// LoadRecords adds the columns from the first record it reads and appends one row for each
	/// record.
	/// </summary>
	public DataTable RecordTable = new DataTable();

	private WebClient _wcRegistrar = new WebClient();

	public MainForm()
	{
		// The request starts before the controls exist; its reply only touches fields and
		// registration state, never controls.
		if (RegistrationState.IsRegistered)
		{
			this.SendRegistrationRequest();
		}
		this.InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Besides layout, wires Load to fill the expiry and user labels from registration state. It
	/// also wires closing to a Yes/No prompt that exits the process or cancels the close.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
		this.radGroupBox1 = new RadGroupBox();
		this.radPanel1 = new RadPanel();
		this.radLabel4 = new RadLabel();
		this.txtValor = new RadTextBox();
		this.radPanel4 = new RadPanel();
		this.radLabel8 = new RadLabel();
		this.radLabel1 = new RadLabel();
		this.radLabel2 = new RadLabel();
		this.radLabel3 = new RadLabel();
		this.radGroupBox2 = new RadGroupBox();
		this.radGroupBox3 = new RadGroupBox();
		this.linkLabel33 = new LinkLabel();
		this.linkLabel18 = new LinkLabel();
		this.linkLabel15 = new LinkLabel();
		this.radPanel9 = new RadPanel();
		this.radGroupBox5 = new RadGroupBox();
		this.linkLabel8 = new LinkLabel();
		this.linkLabel16 = new LinkLabel();
		this.linkLabel23 = new LinkLabel();
		this.linkLabel22 = new LinkLabel();
		this.radPanel11 = new RadPanel();
		this.radGroupBox7 = new RadGroupBox();
		this.linkLabel21 = new LinkLabel();
		this.radPanel36 = new RadPanel();
		this.linkLabel20 = new LinkLabel();
		this.linkLabel19 = new LinkLabel();
		this.radPanel12 = new RadPanel();
		this.radGroupBox6 = new RadGroupBox();
		this.rootRadElement1 = new RootRadElement();
		this.customShape1 = new CustomShape();
		((ISupportInitialize)this.radGroupBox1).BeginInit();
		this.radGroupBox1.SuspendLayout();
		((ISupportInitialize)this.radPanel1).BeginInit();
		((ISupportInitialize)this.radLabel4).BeginInit();
		((ISupportInitialize)this.txtValor).BeginInit();
		((ISupportInitialize)this.radPanel4).BeginInit();
		this.radPanel4.SuspendLayout();
		((ISupportInitialize)this.radLabel8).BeginInit();
		((ISupportInitialize)this.radLabel1).BeginInit();
		((ISupportInitialize)this.radLabel2).BeginInit();
		((ISupportInitialize)this.radLabel3).BeginInit();
		((ISupportInitialize)this.radGroupBox2).BeginInit();
		this.radGroupBox2.SuspendLayout();
		((ISupportInitialize)this.radGroupBox3).BeginInit();
		this.radGroupBox3.SuspendLayout();
		((ISupportInitialize)this.radPanel9).BeginInit();
		((ISupportInitialize)this.radGroupBox5).BeginInit();
		this.radGroupBox5.SuspendLayout();
		((ISupportInitialize)this.radPanel11).BeginInit();
		((ISupportInitialize)this.radGroupBox7).BeginInit();
		this.radGroupBox7.SuspendLayout();
		((ISupportInitialize)this.radPanel36).BeginInit();
		((ISupportInitialize)this.radPanel12).BeginInit();
		((ISupportInitialize)this.radGroupBox6).BeginInit();
		this.radGroupBox6.SuspendLayout();
		((ISupportInitialize)this).BeginInit();
		base.SuspendLayout();
		this.radGroupBox1.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox1.BackColor = Color.White;
		this.radGroupBox1.Controls.Add(this.radPanel1);
		this.radGroupBox1.Controls.Add(this.radLabel4);
		this.radGroupBox1.Controls.Add(this.txtValor);
		this.radGroupBox1.Dock = DockStyle.Bottom;
		this.radGroupBox1.FooterImageIndex = -1;
		this.radGroupBox1.FooterImageKey = string.Empty;
		this.radGroupBox1.HeaderImageIndex = -1;
		this.radGroupBox1.HeaderImageKey = string.Empty;
		this.radGroupBox1.HeaderMargin = new Padding(0);
		this.radGroupBox1.HeaderText = string.Empty;
		this.radGroupBox1.Location = new Point(0, 525);
		this.radGroupBox1.Name = "__RadGroupBox";
		this.radGroupBox1.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox1.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox1.Size = new Size(1028, 157);
		this.radGroupBox1.TabIndex = 3;
		this.radPanel1.BackColor = Color.White;
		this.radPanel1.BackgroundImage = (Image)componentResourceManager.GetObject("radPanel1.BackgroundImage");
		this.radPanel1.BackgroundImageLayout = ImageLayout.None;
		this.radPanel1.Location = new Point(877, 36);
		this.radPanel1.Name = "radPanel1";
		this.radPanel1.Size = new Size(129, 72);
		this.radPanel1.TabIndex = 6;
		this.radPanel1.TextAlignment = ContentAlignment.TopCenter;
		this.radLabel4.Font = new Font("Verdana", 10f, FontStyle.Bold);
		this.radLabel4.Location = new Point(5, 5);
		this.radLabel4.Name = "radLabel4";
		this.radLabel4.Size = new Size(364, 21);
		this.radLabel4.TabIndex = 5;
		this.radLabel4.Text = "Monto de Gastos Realizados en el Año";
		this.txtValor.Location = new Point(17, 37);
		this.txtValor.Multiline = true;
		this.txtValor.Name = "txtValor";
		this.txtValor.RootElement.StretchVertically = true;
		this.txtValor.Size = new Size(523, 106);
		this.txtValor.TabIndex = 0;
		this.txtValor.TabStop = false;
		this.txtValor.Text = componentResourceManager.GetString("txtValor.Text");
		this.radPanel4.Controls.Add(this.radLabel8);
		this.radPanel4.Controls.Add(this.radLabel1);
		this.radPanel4.Controls.Add(this.radLabel2);
		this.radPanel4.Controls.Add(this.radLabel3);
		this.radPanel4.ForeColor = Color.Black;
		this.radPanel4.Location = new Point(190, 216);
		this.radPanel4.Name = "radPanel4";
		this.radPanel4.RootElement.ForeColor = Color.Black;
		this.radPanel4.Size = new Size(704, 176);
		this.radPanel4.TabIndex = 4;
		((BorderPrimitive)this.radPanel4.GetChildAt(0).GetChildAt(1)).ForeColor = Color.White;
		this.radLabel8.AutoSize = false;
		this.radLabel8.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
		this.radLabel8.Location = new Point(3, 89);
		this.radLabel8.Name = "radLabel8";
		this.radLabel8.Size = new Size(686, 18);
		this.radLabel8.TabIndex = 3;
		this.radLabel8.Text = "Su Licencia ha Expirado por Falta de Pago. Contacte al Área Comercial";
		this.radLabel8.TextAlignment = ContentAlignment.MiddleCenter;
		this.radLabel1.AutoSize = false;
		this.radLabel1.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
		this.radLabel1.Location = new Point(3, 67);
		this.radLabel1.Name = "radLabel1";
		this.radLabel1.Size = new Size(686, 18);
		this.radLabel1.TabIndex = 2;
		this.radLabel1.Text = "Teléfonos.: 5555-0100 / 5555-0101 y Celular 5555-0102 Demás Información 24x7";
		this.radLabel1.TextAlignment = ContentAlignment.MiddleCenter;
		this.radLabel2.AutoSize = false;
		this.radLabel2.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
		this.radLabel2.Location = new Point(3, 44);
		this.radLabel2.Name = "radLabel2";
		this.radLabel2.Size = new Size(686, 18);
		this.radLabel2.TabIndex = 1;
		this.radLabel2.TextAlignment = ContentAlignment.MiddleCenter;
		this.radLabel3.AutoSize = false;
		this.radLabel3.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
		this.radLabel3.ForeColor = Color.Red;
		this.radLabel3.Location = new Point(3, 22);
		this.radLabel3.Name = "radLabel3";
		this.radLabel3.RootElement.ForeColor = Color.Red;
		this.radLabel3.Size = new Size(686, 18);
		this.radLabel3.TabIndex = 0;
		this.radLabel3.TextAlignment = ContentAlignment.MiddleCenter;
		this.radGroupBox2.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox2.BackColor = Color.Black;
		this.radGroupBox2.Controls.Add(this.radGroupBox3);
		this.radGroupBox2.Controls.Add(this.radGroupBox5);
		this.radGroupBox2.Controls.Add(this.radGroupBox7);
		this.radGroupBox2.Font = new Font("Verdana", 10f, FontStyle.Bold);
		this.radGroupBox2.FooterImageIndex = -1;
		this.radGroupBox2.FooterImageKey = string.Empty;
		this.radGroupBox2.ForeColor = Color.Silver;
		this.radGroupBox2.GroupBoxStyle = RadGroupBoxStyle.Office;
		this.radGroupBox2.HeaderImageIndex = -1;
		this.radGroupBox2.HeaderImageKey = string.Empty;
		this.radGroupBox2.HeaderMargin = new Padding(0);
		this.radGroupBox2.HeaderText = "Menú";
		this.radGroupBox2.Location = new Point(254, 0);
		this.radGroupBox2.Name = "radGroupBox2";
		this.radGroupBox2.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox2.RootElement.ForeColor = Color.Silver;
		this.radGroupBox2.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox2.Size = new Size(571, 189);
		this.radGroupBox2.TabIndex = 5;
		this.radGroupBox2.Text = "Menú";
		this.radGroupBox3.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox3.BackColor = Color.Black;
		this.radGroupBox3.BackgroundImage = (Image)componentResourceManager.GetObject("radGroupBox3.BackgroundImage");
		this.radGroupBox3.BackgroundImageLayout = ImageLayout.Stretch;
		this.radGroupBox3.Controls.Add(this.linkLabel33);
		this.radGroupBox3.Controls.Add(this.linkLabel18);
		this.radGroupBox3.Controls.Add(this.linkLabel15);
		this.radGroupBox3.Controls.Add(this.radPanel9);
		this.radGroupBox3.FooterImageIndex = -1;
		this.radGroupBox3.FooterImageKey = string.Empty;
		this.radGroupBox3.HeaderImageIndex = -1;
		this.radGroupBox3.HeaderImageKey = string.Empty;
		this.radGroupBox3.HeaderMargin = new Padding(0);
		this.radGroupBox3.HeaderText = string.Empty;
		this.radGroupBox3.Location = new Point(379, 22);
		this.radGroupBox3.Name = "radGroupBox3";
		this.radGroupBox3.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox3.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox3.Size = new Size(189, 164);
		this.radGroupBox3.TabIndex = 6;
		this.linkLabel33.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel33.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel33.Image = (Image)componentResourceManager.GetObject("linkLabel33.Image");
		this.linkLabel33.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel33.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel33.LinkColor = Color.FromArgb(192, 64, 0);
		this.linkLabel33.Location = new Point(7, 77);
		this.linkLabel33.Name = "linkLabel33";
		this.linkLabel33.Size = new Size(175, 26);
		this.linkLabel33.TabIndex = 12;
		((Label)this.linkLabel33).TabStop = true;
		this.linkLabel33.Text = "   Payment Methods";
		this.linkLabel33.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
		{
			SettingsForm settingsForm = new SettingsForm();
			settingsForm.Show();
		};
		this.linkLabel18.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel18.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel18.Image = (Image)componentResourceManager.GetObject("linkLabel18.Image");
		this.linkLabel18.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel18.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel18.LinkColor = Color.Red;
		this.linkLabel18.Location = new Point(6, 51);
		this.linkLabel18.Name = "linkLabel18";
		this.linkLabel18.Size = new Size(175, 26);
		this.linkLabel18.TabIndex = 11;
		((Label)this.linkLabel18).TabStop = true;
		this.linkLabel18.Text = "   Help";
		this.linkLabel18.LinkClicked += this.linkLabel18_LinkClicked;
		this.linkLabel15.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel15.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel15.Image = (Image)componentResourceManager.GetObject("linkLabel15.Image");
		this.linkLabel15.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel15.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel15.Location = new Point(6, 28);
		this.linkLabel15.Name = "linkLabel15";
		this.linkLabel15.Size = new Size(175, 26);
		this.linkLabel15.TabIndex = 9;
		((Label)this.linkLabel15).TabStop = true;
		this.linkLabel15.Text = "   Contacto - Helpdesk 24x7";
		this.linkLabel15.LinkClicked += this.linkLabel15_LinkClicked;
		this.radPanel9.BackgroundImage = (Image)componentResourceManager.GetObject("radPanel9.BackgroundImage");
		this.radPanel9.BackgroundImageLayout = ImageLayout.None;
		this.radPanel9.Font = new Font("Arial Unicode MS", 8f, FontStyle.Bold);
		this.radPanel9.Location = new Point(1, 0);
		this.radPanel9.Name = "radPanel9";
		this.radPanel9.Size = new Size(186, 24);
		this.radPanel9.TabIndex = 6;
		this.radPanel9.Text = "Consultas";
		this.radGroupBox5.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox5.BackColor = Color.Black;
		this.radGroupBox5.BackgroundImage = (Image)componentResourceManager.GetObject("radGroupBox5.BackgroundImage");
		this.radGroupBox5.BackgroundImageLayout = ImageLayout.Stretch;
		this.radGroupBox5.Controls.Add(this.linkLabel8);
		this.radGroupBox5.Controls.Add(this.linkLabel16);
		this.radGroupBox5.Controls.Add(this.linkLabel23);
		this.radGroupBox5.Controls.Add(this.linkLabel22);
		this.radGroupBox5.Controls.Add(this.radPanel11);
		this.radGroupBox5.FooterImageIndex = -1;
		this.radGroupBox5.FooterImageKey = string.Empty;
		this.radGroupBox5.HeaderImageIndex = -1;
		this.radGroupBox5.HeaderImageKey = string.Empty;
		this.radGroupBox5.HeaderMargin = new Padding(0);
		this.radGroupBox5.HeaderText = string.Empty;
		this.radGroupBox5.Location = new Point(191, 22);
		this.radGroupBox5.Name = "radGroupBox5";
		this.radGroupBox5.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox5.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox5.Size = new Size(187, 164);
		this.radGroupBox5.TabIndex = 5;
		this.linkLabel8.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel8.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel8.Image = (Image)componentResourceManager.GetObject("linkLabel8.Image");
		this.linkLabel8.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel8.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel8.LinkColor = Color.Black;
		this.linkLabel8.Location = new Point(6, 79);
		this.linkLabel8.Name = "linkLabel8";
		this.linkLabel8.Size = new Size(175, 25);
		this.linkLabel8.TabIndex = 10;
		((Label)this.linkLabel8).TabStop = true;
		this.linkLabel8.Text = "   Contoso's Blog";
		this.linkLabel8.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://contoso.example/blog");
		};
		this.linkLabel16.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel16.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel16.Image = (Image)componentResourceManager.GetObject("linkLabel16.Image");
		this.linkLabel16.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel16.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel16.Location = new Point(6, 102);
		this.linkLabel16.Name = "linkLabel16";
		this.linkLabel16.Size = new Size(166, 29);
		this.linkLabel16.TabIndex = 9;
		((Label)this.linkLabel16).TabStop = true;
		this.linkLabel16.Text = "   Actualizar Ahora.";
		this.linkLabel16.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://contoso.example/Claves/MEX_Actualizar.aspx");
		};
		this.linkLabel23.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel23.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel23.Image = (Image)componentResourceManager.GetObject("linkLabel23.Image");
		this.linkLabel23.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel23.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel23.LinkColor = Color.Black;
		this.linkLabel23.Location = new Point(6, 52);
		this.linkLabel23.Name = "linkLabel23";
		this.linkLabel23.Size = new Size(175, 26);
		this.linkLabel23.TabIndex = 9;
		((Label)this.linkLabel23).TabStop = true;
		this.linkLabel23.Text = "   Adquirir Productos PFMex";
		this.linkLabel23.LinkClicked += this.linkLabel23_LinkClicked;
		this.linkLabel22.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel22.Font = new Font("Verdana", 7f, FontStyle.Bold);
		this.linkLabel22.Image = (Image)componentResourceManager.GetObject("linkLabel22.Image");
		this.linkLabel22.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel22.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel22.LinkColor = Color.Green;
		this.linkLabel22.Location = new Point(6, 27);
		this.linkLabel22.Name = "linkLabel22";
		this.linkLabel22.Size = new Size(175, 26);
		this.linkLabel22.TabIndex = 11;
		((Label)this.linkLabel22).TabStop = true;
		this.linkLabel22.Text = "   Adquirir PaquexFox Móvil";
		this.linkLabel22.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://contoso.example/Claves/MEX_Crear.aspx");
		};
		this.radPanel11.BackgroundImage = (Image)componentResourceManager.GetObject("radPanel11.BackgroundImage");
		this.radPanel11.BackgroundImageLayout = ImageLayout.None;
		this.radPanel11.Font = new Font("Arial Unicode MS", 8f, FontStyle.Bold);
		this.radPanel11.Location = new Point(1, 0);
		this.radPanel11.Name = "radPanel11";
		this.radPanel11.Size = new Size(186, 24);
		this.radPanel11.TabIndex = 6;
		this.radPanel11.Text = "Herramientas";
		this.radGroupBox7.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox7.BackColor = Color.Black;
		this.radGroupBox7.BackgroundImage = (Image)componentResourceManager.GetObject("radGroupBox7.BackgroundImage");
		this.radGroupBox7.BackgroundImageLayout = ImageLayout.Stretch;
		this.radGroupBox7.Controls.Add(this.linkLabel21);
		this.radGroupBox7.Controls.Add(this.radPanel36);
		this.radGroupBox7.Controls.Add(this.linkLabel20);
		this.radGroupBox7.Controls.Add(this.linkLabel19);
		this.radGroupBox7.Controls.Add(this.radPanel12);
		this.radGroupBox7.FooterImageIndex = -1;
		this.radGroupBox7.FooterImageKey = string.Empty;
		this.radGroupBox7.HeaderImageIndex = -1;
		this.radGroupBox7.HeaderImageKey = string.Empty;
		this.radGroupBox7.HeaderMargin = new Padding(0);
		this.radGroupBox7.HeaderText = string.Empty;
		this.radGroupBox7.Location = new Point(3, 22);
		this.radGroupBox7.Name = "radGroupBox7";
		this.radGroupBox7.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox7.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox7.Size = new Size(187, 164);
		this.radGroupBox7.TabIndex = 4;
		this.radGroupBox7.Click += new EventHandler(this.radGroupBox7_Click);
		this.linkLabel21.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel21.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel21.Image = (Image)componentResourceManager.GetObject("linkLabel21.Image");
		this.linkLabel21.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel21.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel21.Location = new Point(7, 100);
		this.linkLabel21.Name = "linkLabel21";
		this.linkLabel21.Size = new Size(175, 35);
		this.linkLabel21.TabIndex = 7;
		((Label)this.linkLabel21).TabStop = true;
		this.linkLabel21.Text = "   Resolver Problemas de Conexión";
		this.linkLabel21.LinkClicked += this.linkLabel21_LinkClicked;
		this.radPanel36.BackColor = Color.RoyalBlue;
		this.radPanel36.ForeColor = Color.CornflowerBlue;
		this.radPanel36.Location = new Point(5, 84);
		this.radPanel36.Name = "radPanel36";
		this.radPanel36.RootElement.ForeColor = Color.CornflowerBlue;
		this.radPanel36.Size = new Size(180, 1);
		this.radPanel36.TabIndex = 8;
		this.linkLabel20.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel20.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel20.Image = (Image)componentResourceManager.GetObject("linkLabel20.Image");
		this.linkLabel20.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel20.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel20.Location = new Point(5, 54);
		this.linkLabel20.Name = "linkLabel20";
		this.linkLabel20.Size = new Size(175, 26);
		this.linkLabel20.TabIndex = 7;
		((Label)this.linkLabel20).TabStop = true;
		this.linkLabel20.Text = "   Proveedor de Programas :: Contoso";
		this.linkLabel20.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (RegistrationState.IsActivated())
			{
				MessageBox.Show("El sistema ya está registrado", RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				bool flag = this.RecordTable.Rows.Count > 0 && !this.HasLicense && this.MaxDays > 0 && !this.IsValidated;
				if (flag)
				{
					ResultForm resultForm = new ResultForm(this);
					resultForm.CantidadDias = this.MaxDays;
					resultForm.TablaGastos = this.RecordTable;
					resultForm.ShowDialog(this);
				}
				else
				{
					ActivationForm activationForm = new ActivationForm();
					activationForm.OptionsForm = this;
					MainForm.SetParent(activationForm.Handle, base.Handle);
					activationForm.Left = (base.Width - activationForm.Width) / 2;
					activationForm.Top = (base.Height - activationForm.Height) / 2;
					activationForm.Show();
				}
			}
		};
		this.linkLabel19.BackColor = Color.FromArgb(215, 222, 248);
		this.linkLabel19.Font = new Font("Verdana", 8f, FontStyle.Bold);
		this.linkLabel19.Image = (Image)componentResourceManager.GetObject("linkLabel19.Image");
		this.linkLabel19.ImageAlign = ContentAlignment.TopLeft;
		this.linkLabel19.LinkBehavior = LinkBehavior.NeverUnderline;
		this.linkLabel19.Location = new Point(5, 29);
		this.linkLabel19.Name = "linkLabel19";
		this.linkLabel19.Size = new Size(175, 26);
		this.linkLabel19.TabIndex = 6;
		((Label)this.linkLabel19).TabStop = true;
		this.linkLabel19.Text = "   Configurar Opciones";
		this.linkLabel19.LinkClicked += this.linkLabel19_LinkClicked;
		this.radPanel12.BackgroundImage = (Image)componentResourceManager.GetObject("radPanel12.BackgroundImage");
		this.radPanel12.BackgroundImageLayout = ImageLayout.None;
		this.radPanel12.Font = new Font("Arial Unicode MS", 8f, FontStyle.Bold);
		this.radPanel12.ForeColor = Color.Red;
		this.radPanel12.Location = new Point(0, 0);
		this.radPanel12.Name = "radPanel12";
		this.radPanel12.RootElement.ForeColor = Color.Red;
		this.radPanel12.Size = new Size(186, 24);
		this.radPanel12.TabIndex = 5;
		this.radPanel12.Text = "Opciones";
		this.radGroupBox6.AccessibleRole = AccessibleRole.Grouping;
		this.radGroupBox6.BackColor = Color.White;
		this.radGroupBox6.Controls.Add(this.radGroupBox2);
		this.radGroupBox6.FooterImageIndex = -1;
		this.radGroupBox6.FooterImageKey = string.Empty;
		this.radGroupBox6.GroupBoxStyle = RadGroupBoxStyle.Office;
		this.radGroupBox6.HeaderImageIndex = -1;
		this.radGroupBox6.HeaderImageKey = string.Empty;
		this.radGroupBox6.HeaderMargin = new Padding(0);
		this.radGroupBox6.HeaderText = string.Empty;
		this.radGroupBox6.Location = new Point(0, 0);
		this.radGroupBox6.Name = "radGroupBox6";
		this.radGroupBox6.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox6.RootElement.Padding = new Padding(2, 18, 2, 2);
		this.radGroupBox6.Size = new Size(1018, 210);
		this.radGroupBox6.TabIndex = 2;
		((BorderPrimitive)this.radGroupBox6.GetChildAt(0).GetChildAt(0).GetChildAt(1)).InnerColor = Color.FromArgb(255, 255, 255);
		((BorderPrimitive)this.radGroupBox6.GetChildAt(0).GetChildAt(0).GetChildAt(1)).ForeColor = Color.FromArgb(255, 255, 255);
		this.rootRadElement1.ForeColor = Color.Silver;
		this.rootRadElement1.Name = "rootRadElement1";
		this.rootRadElement1.Padding = new Padding(2, 18, 2, 2);
		this.rootRadElement1.StretchHorizontally = true;
		this.rootRadElement1.StretchVertically = true;
		this.rootRadElement1.Visibility = ElementVisibility.Visible;
		this.customShape1.Dimension = new Rectangle(0, 0, 0, 0);
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.ClientSize = new Size(1028, 682);
		this.Controls.Add(this.radPanel4);
		this.Controls.Add(this.radGroupBox1);
		this.Controls.Add(this.radGroupBox6);
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		this.Name = "__RadForm";
		base.RootElement.ApplyShapeToControl = true;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "";
		base.ThemeName = "Office2007Black";
		base.WindowState = FormWindowState.Maximized;
		base.Load += delegate(object sender, EventArgs e)
		{
			this.radLabel3.Text = "Vence el próximo " + RegistrationState.ChildArguments;
			this.radLabel2.Text = "Usuario. " + RegistrationState.ProductName;
		};
		base.FormClosing += delegate(object sender, FormClosingEventArgs e)
		{
			if (MessageBox.Show("¿Seguro que quiere cerrar el programa?", RegistrationState.ConfigKeyName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				Environment.Exit(0);
			}
			else
			{
				e.Cancel = true;
			}
		};
		this.Resize += new EventHandler(this.MainForm_Resize);
		((ISupportInitialize)this.radGroupBox1).EndInit();
		this.radGroupBox1.ResumeLayout(false);
		this.radGroupBox1.PerformLayout();
		((ISupportInitialize)this.radPanel1).EndInit();
		((ISupportInitialize)this.radLabel4).EndInit();
		((ISupportInitialize)this.txtValor).EndInit();
		((ISupportInitialize)this.radPanel4).EndInit();
		this.radPanel4.ResumeLayout(false);
		((ISupportInitialize)this.radLabel8).EndInit();
		((ISupportInitialize)this.radLabel1).EndInit();
		((ISupportInitialize)this.radLabel2).EndInit();
		((ISupportInitialize)this.radLabel3).EndInit();
		((ISupportInitialize)this.radGroupBox2).EndInit();
		this.radGroupBox2.ResumeLayout(false);
		((ISupportInitialize)this.radGroupBox3).EndInit();
		this.radGroupBox3.ResumeLayout(false);
		((ISupportInitialize)this.radPanel9).EndInit();
		((ISupportInitialize)this.radGroupBox5).EndInit();
		this.radGroupBox5.ResumeLayout(false);
		((ISupportInitialize)this.radPanel11).EndInit();
		((ISupportInitialize)this.radGroupBox7).EndInit();
		this.radGroupBox7.ResumeLayout(false);
		((ISupportInitialize)this.radPanel36).EndInit();
		((ISupportInitialize)this.radPanel12).EndInit();
		((ISupportInitialize)this.radGroupBox6).EndInit();
		this.radGroupBox6.ResumeLayout(false);
		((ISupportInitialize)this).EndInit();
		base.ResumeLayout(false);
	}

	private void MainForm_Resize(object sender, EventArgs e)
	{
		// Centres the menu and notice panel horizontally, e.g. width 1028 and menu width 571 give
		// Left (1028-571)/2 = 228.
		this.radGroupBox2.Left = (base.Width - this.radGroupBox2.Width) / 2;
		this.radPanel4.Left = (base.Width - this.radPanel4.Width) / 2;
	}

	private void linkLabel19_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// Opens the PDF in the startup folder with its associated program; there is no try block
		// here.
		Process.Start(Application.StartupPath + "/Facturacion.pdf");
	}

	private void radGroupBox7_Click(object sender, EventArgs e)
	{
	}

	private void linkLabel18_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			// The helper gets a fixed first argument, then ChildArguments and the product name
			// with "Licencia Pro" removed; a start failure shows its message.
			processStartInfo.FileName = Application.StartupPath + "/PRIRIREX_CORE.exe";
			processStartInfo.Arguments = "PRIRIREX_UTILS " + RegistrationState.ChildArguments + " " + RegistrationState.ProductName.Replace("Licencia Pro", string.Empty);
			Process.Start(processStartInfo);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, RegistrationState.ConfigKeyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void linkLabel23_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://contoso.example/Claves/MEX_Registro.aspx");
	}

	private void linkLabel21_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://www.contoso.example/CTE_Helpdesk.aspx");
	}

	public void SendRegistrationRequest()
	{
		try
		{
			this._wcRegistrar.UploadStringCompleted += new UploadStringCompletedEventHandler(this.wcRegisrar_UploadStringCompleted);
			ClsSensysRegClass clsSensysRegClass = new ClsSensysRegClass();
			// NumExportacion is always sent empty.
			string empty = string.Empty;
			// Registration id has the form registered name, machine name and domain joined by
			// underscores.
			string text = string.Concat(new string[]
			{
				RegistrationState.RegisteredName,
				"_",
				CellValueHelper.ToText(Environment.MachineName),
				"_",
				CellValueHelper.ToText(Environment.UserDomainName)
			});
			string plainText = string.Concat(new string[]
			{
				"?LlaveId=",
				RegistrationState.GetAppTitle(),
				"&version=",
				RegistrationState.RegisteredName,
				"&registro=",
				text,
				"&NumExportacion=",
				empty
			});
			string keys = "REGISTRATION_KEY_PLACEHOLDER";
			// A null method lets WebClient use its default POST; "RegistroONLINE" is only the user
			// token. Any exception is swallowed, leaving state unchanged.
			this._wcRegistrar.UploadStringAsync(new Uri("http://www.contoso.example/Claves/SisKeyBloqueo.xml"), null, CellValueHelper.ToText(clsSensysRegClass.NetDataEncrypt1(ref plainText, ref keys)), "RegistroONLINE");
		}
		catch
		{
		}
	}

	private void wcRegisrar_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
	{
		try
		{
			string text = e.Result;
			string keys = "REGISTRATION_KEY_PLACEHOLDER";
			ClsSensysRegClass clsSensysRegClass = new ClsSensysRegClass();
			// The reply is cut at the first "</string>" before decrypting; if that tag is absent,
			// Substring throws and the empty catch drops the reply.
			text = text.Substring(0, text.IndexOf("</string>")).Trim();
			text = CellValueHelper.ToText(clsSensysRegClass.NetDataDecrypt1(ref text, ref keys));
			Marshal.ReleaseComObject(clsSensysRegClass);
			this.wcRegistrar_UploadStringCompleted2(text);
		}
		catch
		{
		}
	}

	private void wcRegistrar_UploadStringCompleted2(string serverResponse)
	{
		// Only replies containing "<mensaje1 " are parsed; any other reply is ignored.
		bool flag = !serverResponse.Contains("<mensaje1 ");
		if (!flag)
		{
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, external references in the reply's markup are not fetched.
				xmlDocument.XmlResolver = null;
				xmlDocument.InnerXml = serverResponse;
				XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("gastosapagar");
				this.LoadRecords(elementsByTagName);
				elementsByTagName = xmlDocument.GetElementsByTagName("parametros");
				bool flag2 = elementsByTagName != null && elementsByTagName.Count > 0;
				if (flag2)
				{
					// Case-insensitive match on the first "parametros" text; if that element is
					// missing, the activated flag keeps its previous value.
					bool flag3 = CellValueHelper.ToText(elementsByTagName[0].InnerText).ToLower().Contains("mexico");
					if (flag3)
					{
						RegistrationState.SetActivated(true);
					}
					else
					{
						RegistrationState.SetActivated(false);
					}
				}
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Each node's first child holds "key=value|key=value" text. The first node names the columns,
	/// and two int columns follow them, so parsed dates are already in the row when the counts are
	/// computed. For example, FechaVence on the 10th and FechaPagar on the 5th give
	/// ConteoDiasVencer 5. An exception stops the remaining nodes.
	/// </summary>
	public void LoadRecords(XmlNodeList nodeLista)
	{
		try
		{
			for (int i = 0; i < nodeLista.Count; i++)
			{
				string text = nodeLista[i].ChildNodes[0].InnerText;
				string[] array = text.Split(new char[]
				{
					'|'
				});
				bool flag = i == 0;
				if (flag)
				{
					for (int j = 0; j < array.Length; j++)
					{
						this.RecordTable.Columns.Add(array[j].Split(new char[]
						{
							'='
						})[0].Trim());
					}
					this.RecordTable.Columns.Add("ConteoDiasVencer", typeof(int));
					this.RecordTable.Columns.Add("ConteoDiasVencido", typeof(int));
				}
				DataRow dataRow = this.RecordTable.NewRow();
				for (int j = 0; j < this.RecordTable.Columns.Count; j++)
				{
					bool flag2 = this.RecordTable.Columns[j].ColumnName == "ConteoDiasVencer";
					if (flag2)
					{
						dataRow[j] = CellValueHelper.ToDate(dataRow["FechaVence"]).Subtract(CellValueHelper.ToDate(dataRow["FechaPagar"])).Days;
					}
					else
					{
						bool flag3 = this.RecordTable.Columns[j].ColumnName == "ConteoDiasVencido";
						if (flag3)
						{
							dataRow[j] = CellValueHelper.ToDate(dataRow["FechaVence"]).Subtract(CellValueHelper.ToDate(dataRow["FechaHoy"])).Days;
							// Keeps the largest days-to-due count, e.g. MaxDays 0 and a count of
							// 12 gives 12.
							bool flag4 = this.MaxDays < CellValueHelper.ToInt(dataRow[j]);
							if (flag4)
							{
								this.MaxDays = CellValueHelper.ToInt(dataRow[j]);
							}
						}
						else
						{
							dataRow[j] = array[j].Split(new char[]
							{
								'='
							})[1].Trim();
						}
					}
				}
				this.RecordTable.Rows.Add(dataRow);
				// Both bounds must be non-empty, and FechaDesde <= FechaVence <= FechaHasta.
				bool flag5 = !CellValueHelper.IsEmpty(dataRow["FechaDesde"]) && !CellValueHelper.IsEmpty(dataRow["FechaHasta"]) && CellValueHelper.ToDate(dataRow["FechaDesde"]) <= CellValueHelper.ToDate(dataRow["FechaVence"]) && CellValueHelper.ToDate(dataRow["FechaHasta"]) >= CellValueHelper.ToDate(dataRow["FechaVence"]);
				if (flag5)
				{
					this.IsValidated = true;
				}
			}
		}
		catch
		{
		}
	}

	private void linkLabel15_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// Opened modeless, with no owner.
		ActivationForm2 activationForm2 = new ActivationForm2();
		activationForm2.Show();
	}
}
