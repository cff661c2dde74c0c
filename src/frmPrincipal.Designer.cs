using System.Windows.Forms;

namespace BoleteraPrirenix
{
    public partial class frmPrincipal : Form
    {
        /// <summary>
        /// Designer layout; handlers are wired here, so renaming a control breaks them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            tpConfigurarPLC = new System.Windows.Forms.TabPage();
            txtRespuesta = new System.Windows.Forms.TextBox();
            btnLimpiar = new System.Windows.Forms.Button();
            btnEnviar = new System.Windows.Forms.Button();
            txtComando = new System.Windows.Forms.TextBox();
            gbProbarRelevadores = new System.Windows.Forms.GroupBox();
            btnProbarRelevador = new System.Windows.Forms.Button();
            rbRelevador2 = new System.Windows.Forms.RadioButton();
            rbRelevador1 = new System.Windows.Forms.RadioButton();
            gbConfigurarPLC2 = new System.Windows.Forms.GroupBox();
            btnConectarPLC2 = new System.Windows.Forms.Button();
            lblBaudratePLC2 = new System.Windows.Forms.Label();
            lblEstadoPLC2 = new System.Windows.Forms.Label();
            lblPuertoCOMPLC2 = new System.Windows.Forms.Label();
            cbBaudratePLC2 = new System.Windows.Forms.ComboBox();
            cbPuertoCOMPLC2 = new System.Windows.Forms.ComboBox();
            gbBoletera = new System.Windows.Forms.TabPage();
            gbGeneral = new System.Windows.Forms.GroupBox();
            chbMostrarBotonVirtual = new System.Windows.Forms.CheckBox();
            chbMostrarNumeroCodigo = new System.Windows.Forms.CheckBox();
            chbImprimirBoletoDosVeces = new System.Windows.Forms.CheckBox();
            txtEspera = new System.Windows.Forms.TextBox();
            chbRegMovPensiones = new System.Windows.Forms.CheckBox();
            chbUsarServidorWeb = new System.Windows.Forms.CheckBox();
            btnReiniciar = new System.Windows.Forms.Button();
            lblPulsos = new System.Windows.Forms.Label();
            btnProbarSonido = new System.Windows.Forms.Button();
            chkbActivarSonido = new System.Windows.Forms.CheckBox();
            chkbIniciarAutomaticamente = new System.Windows.Forms.CheckBox();
            lblSegImprimir = new System.Windows.Forms.Label();
            lblSegundos = new System.Windows.Forms.Label();
            lblTiempoSubirBarrera = new System.Windows.Forms.Label();
            lblTiempoImprimir = new System.Windows.Forms.Label();
            txtTiempoImprimir = new System.Windows.Forms.TextBox();
            lblHasta = new System.Windows.Forms.Label();
            lblDesde = new System.Windows.Forms.Label();
            dtpHasta = new System.Windows.Forms.DateTimePicker();
            dtpDesde = new System.Windows.Forms.DateTimePicker();
            btnExport = new System.Windows.Forms.Button();
            btnPrintReport = new System.Windows.Forms.Button();
            lblResetRecords = new System.Windows.Forms.Label();
            btnReset = new System.Windows.Forms.Button();
            lblSerie = new System.Windows.Forms.Label();
            cbmSerie = new System.Windows.Forms.ComboBox();
            gbTicketCode = new System.Windows.Forms.GroupBox();
            rbNoUsarCodigo = new System.Windows.Forms.RadioButton();
            rbQRCode = new System.Windows.Forms.RadioButton();
            rbBarcode = new System.Windows.Forms.RadioButton();
            tbpBoleto = new System.Windows.Forms.TabPage();
            lblBoletoLeyenda2 = new System.Windows.Forms.Label();
            lblBoletoDireccion = new System.Windows.Forms.Label();
            lblBoletoNombre = new System.Windows.Forms.Label();
            txtBoletoLeyenda = new System.Windows.Forms.TextBox();
            txtBoletoDireccion = new System.Windows.Forms.TextBox();
            txtBoletoNombre = new System.Windows.Forms.TextBox();
            tpInicio = new System.Windows.Forms.TabPage();
            btnImprimirVirtual = new System.Windows.Forms.Button();
            lblEspacionPrincipal = new System.Windows.Forms.Label();
            gbPensiones = new System.Windows.Forms.GroupBox();
            btnValidarPension = new System.Windows.Forms.Button();
            txtPension = new System.Windows.Forms.TextBox();
            btnIniciar = new System.Windows.Forms.Button();
            gbConfigurationPrinter = new System.Windows.Forms.GroupBox();
            btnConnectPrinter = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            lblConnectionPrinter = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cmbBaudratePrinter = new System.Windows.Forms.ComboBox();
            cmbPortCOMPrinter = new System.Windows.Forms.ComboBox();
            gbConfiguracionPLC = new System.Windows.Forms.GroupBox();
            btnConectarPLC = new System.Windows.Forms.Button();
            lblBaudratePLC = new System.Windows.Forms.Label();
            lblConnectionStatusPLC = new System.Windows.Forms.Label();
            lblPuertoPLC = new System.Windows.Forms.Label();
            cmbBaudratePLC = new System.Windows.Forms.ComboBox();
            cmbPuertoCOMPLC = new System.Windows.Forms.ComboBox();
            tbcBoletera = new System.Windows.Forms.TabControl();
            tpConfigurarImpresora = new System.Windows.Forms.TabPage();
            gbImpresoraUSB = new System.Windows.Forms.GroupBox();
            txtAnchoPapel = new System.Windows.Forms.TextBox();
            lblAnchoPapel = new System.Windows.Forms.Label();
            txtAltoImagen = new System.Windows.Forms.TextBox();
            txtAnchoImagen = new System.Windows.Forms.TextBox();
            txtTamCodigo = new System.Windows.Forms.TextBox();
            txtTamFuente = new System.Windows.Forms.TextBox();
            txtTamPapel = new System.Windows.Forms.TextBox();
            lblX = new System.Windows.Forms.Label();
            lblTamImagen = new System.Windows.Forms.Label();
            btnEliminarImagen = new System.Windows.Forms.Button();
            btnCargarImagen = new System.Windows.Forms.Button();
            pbLogo = new System.Windows.Forms.PictureBox();
            btnVistaPrevia = new System.Windows.Forms.Button();
            btnProbar = new System.Windows.Forms.Button();
            lblImpresoraUSB = new System.Windows.Forms.Label();
            lblTamCodigo = new System.Windows.Forms.Label();
            lblTamLetra = new System.Windows.Forms.Label();
            lblLogo = new System.Windows.Forms.Label();
            lblTamImpresora = new System.Windows.Forms.Label();
            cbImpresoras = new System.Windows.Forms.ComboBox();
            gbConexionImpresora = new System.Windows.Forms.GroupBox();
            rbImpresoraUSB = new System.Windows.Forms.RadioButton();
            rbImpresoraCOM = new System.Windows.Forms.RadioButton();
            gbConfigurarImpresora2 = new System.Windows.Forms.GroupBox();
            chkbStatusPaper = new System.Windows.Forms.CheckBox();
            btnProbarImpresora = new System.Windows.Forms.Button();
            chkbTakeTicketMonitor = new System.Windows.Forms.CheckBox();
            btnConectarImpresora2 = new System.Windows.Forms.Button();
            lblBaudrateImpresora2 = new System.Windows.Forms.Label();
            lblEstadoImpresora2 = new System.Windows.Forms.Label();
            lblPuertoCOMImpresora2 = new System.Windows.Forms.Label();
            cbBaudrateImpresora2 = new System.Windows.Forms.ComboBox();
            cbPuertoImpresora2 = new System.Windows.Forms.ComboBox();
            tbPensiones = new System.Windows.Forms.TabPage();
            rbServidorWeb = new System.Windows.Forms.RadioButton();
            lblPensionesPregunta = new System.Windows.Forms.Label();
            rbServidor = new System.Windows.Forms.RadioButton();
            rbLocal = new System.Windows.Forms.RadioButton();
            lblLicenciaValida = new System.Windows.Forms.Label();
            tbcConfigurarPensiones = new System.Windows.Forms.TabControl();
            tpLocal = new System.Windows.Forms.TabPage();
            lblCantPensiones = new System.Windows.Forms.Label();
            btnCargarBDJson = new System.Windows.Forms.Button();
            btnExportar = new System.Windows.Forms.Button();
            pbDocument = new System.Windows.Forms.PictureBox();
            tpServidor = new System.Windows.Forms.TabPage();
            gbValidarEspacios = new System.Windows.Forms.GroupBox();
            lblEspaciosDisponibles = new System.Windows.Forms.Label();
            lblTotalEspacios = new System.Windows.Forms.Label();
            chkValidarEspacios = new System.Windows.Forms.CheckBox();
            btnBoletoVirtual = new System.Windows.Forms.Button();
            txtBoletoVirtual = new System.Windows.Forms.TextBox();
            btnExportarServidor = new System.Windows.Forms.Button();
            btnSubirServidor = new System.Windows.Forms.Button();
            chbValidarVehiculoAdentro = new System.Windows.Forms.CheckBox();
            btnProbarConexion = new System.Windows.Forms.Button();
            txtContrasena = new System.Windows.Forms.TextBox();
            lblContrasena = new System.Windows.Forms.Label();
            txtUsuario = new System.Windows.Forms.TextBox();
            lblUsuario = new System.Windows.Forms.Label();
            txtPuertoServidor = new System.Windows.Forms.TextBox();
            lblPuertoServidor = new System.Windows.Forms.Label();
            txtIpServidor = new System.Windows.Forms.TextBox();
            lblIpServidor = new System.Windows.Forms.Label();
            btnValidarLicencia = new System.Windows.Forms.Button();
            txtLicencia = new System.Windows.Forms.TextBox();
            lblLicencia = new System.Windows.Forms.Label();
            tbpContact = new System.Windows.Forms.TabPage();
            lblVersion = new System.Windows.Forms.Label();
            lblContacto = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            ofdCargarLogo = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            timerEspacios = new System.Windows.Forms.Timer(components);
            tpConfigurarPLC.SuspendLayout();
            gbProbarRelevadores.SuspendLayout();
            gbConfigurarPLC2.SuspendLayout();
            gbBoletera.SuspendLayout();
            gbGeneral.SuspendLayout();
            gbTicketCode.SuspendLayout();
            tbpBoleto.SuspendLayout();
            tpInicio.SuspendLayout();
            gbPensiones.SuspendLayout();
            gbConfigurationPrinter.SuspendLayout();
            gbConfiguracionPLC.SuspendLayout();
            tbcBoletera.SuspendLayout();
            tpConfigurarImpresora.SuspendLayout();
            gbImpresoraUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbLogo).BeginInit();
            gbConexionImpresora.SuspendLayout();
            gbConfigurarImpresora2.SuspendLayout();
            tbPensiones.SuspendLayout();
            tbcConfigurarPensiones.SuspendLayout();
            tpLocal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbDocument).BeginInit();
            tpServidor.SuspendLayout();
            gbValidarEspacios.SuspendLayout();
            tbpContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // tpConfigurarPLC
            // 
            tpConfigurarPLC.Controls.Add(txtRespuesta);
            tpConfigurarPLC.Controls.Add(btnLimpiar);
            tpConfigurarPLC.Controls.Add(btnEnviar);
            tpConfigurarPLC.Controls.Add(txtComando);
            tpConfigurarPLC.Controls.Add(gbProbarRelevadores);
            tpConfigurarPLC.Controls.Add(gbConfigurarPLC2);
            tpConfigurarPLC.Location = new System.Drawing.Point(4, 26);
            tpConfigurarPLC.Name = "tpConfigurarPLC";
            tpConfigurarPLC.Padding = new System.Windows.Forms.Padding(3);
            tpConfigurarPLC.Size = new System.Drawing.Size(550, 472);
            tpConfigurarPLC.TabIndex = 4;
            tpConfigurarPLC.Text = "Configurar PLC";
            tpConfigurarPLC.UseVisualStyleBackColor = true;
            // 
            // txtRespuesta
            // 
            txtRespuesta.Location = new System.Drawing.Point(6, 310);
            txtRespuesta.Multiline = true;
            txtRespuesta.Name = "txtRespuesta";
            txtRespuesta.ReadOnly = true;
            txtRespuesta.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtRespuesta.Size = new System.Drawing.Size(538, 156);
            txtRespuesta.TabIndex = 5;
            // 
            // btnLimpiar
            // 
            btnLimpiar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnLimpiar.Location = new System.Drawing.Point(398, 279);
            btnLimpiar.Name = "btnLimpiar";
            btnLimpiar.Size = new System.Drawing.Size(75, 25);
            btnLimpiar.TabIndex = 4;
            btnLimpiar.Text = "Limpiar";
            btnLimpiar.UseVisualStyleBackColor = true;
            btnLimpiar.Click += new System.EventHandler(btnLimpiar_Click);
            // 
            // btnEnviar
            // 
            btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEnviar.Location = new System.Drawing.Point(317, 279);
            btnEnviar.Name = "btnEnviar";
            btnEnviar.Size = new System.Drawing.Size(75, 25);
            btnEnviar.TabIndex = 4;
            btnEnviar.Text = "Enviar";
            btnEnviar.UseVisualStyleBackColor = true;
            btnEnviar.Click += new System.EventHandler(btnEnviar_Click);
            // 
            // txtComando
            // 
            txtComando.Location = new System.Drawing.Point(6, 279);
            txtComando.Name = "txtComando";
            txtComando.Size = new System.Drawing.Size(305, 25);
            txtComando.TabIndex = 3;
            txtComando.KeyUp += new System.Windows.Forms.KeyEventHandler(txtComando_KeyUp);
            // 
            // gbProbarRelevadores
            // 
            gbProbarRelevadores.Controls.Add(btnProbarRelevador);
            gbProbarRelevadores.Controls.Add(rbRelevador2);
            gbProbarRelevadores.Controls.Add(rbRelevador1);
            gbProbarRelevadores.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbProbarRelevadores.Location = new System.Drawing.Point(6, 184);
            gbProbarRelevadores.Name = "gbProbarRelevadores";
            gbProbarRelevadores.Size = new System.Drawing.Size(538, 89);
            gbProbarRelevadores.TabIndex = 2;
            gbProbarRelevadores.TabStop = false;
            gbProbarRelevadores.Text = "Elegir relevador a usar";
            // 
            // btnProbarRelevador
            // 
            btnProbarRelevador.Cursor = System.Windows.Forms.Cursors.Hand;
            btnProbarRelevador.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnProbarRelevador.Location = new System.Drawing.Point(379, 51);
            btnProbarRelevador.Name = "btnProbarRelevador";
            btnProbarRelevador.Size = new System.Drawing.Size(78, 32);
            btnProbarRelevador.TabIndex = 1;
            btnProbarRelevador.Text = "Probar";
            btnProbarRelevador.UseVisualStyleBackColor = true;
            btnProbarRelevador.Click += new System.EventHandler(btnProbarRelevador_Click);
            // 
            // rbRelevador2
            // 
            rbRelevador2.AutoSize = true;
            rbRelevador2.Cursor = System.Windows.Forms.Cursors.Hand;
            rbRelevador2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbRelevador2.Location = new System.Drawing.Point(244, 24);
            rbRelevador2.Name = "rbRelevador2";
            rbRelevador2.Size = new System.Drawing.Size(97, 21);
            rbRelevador2.TabIndex = 0;
            rbRelevador2.Text = "Relevador 2";
            rbRelevador2.UseVisualStyleBackColor = true;
            rbRelevador2.Click += new System.EventHandler(rbRelevador2_Click);
            // 
            // rbRelevador1
            // 
            rbRelevador1.AutoSize = true;
            rbRelevador1.Checked = true;
            rbRelevador1.Cursor = System.Windows.Forms.Cursors.Hand;
            rbRelevador1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbRelevador1.Location = new System.Drawing.Point(86, 24);
            rbRelevador1.Name = "rbRelevador1";
            rbRelevador1.Size = new System.Drawing.Size(95, 21);
            rbRelevador1.TabIndex = 0;
            rbRelevador1.TabStop = true;
            rbRelevador1.Text = "Relevador 1";
            rbRelevador1.UseVisualStyleBackColor = true;
            rbRelevador1.Click += new System.EventHandler(rbRelevador1_Click);
            // 
            // gbConfigurarPLC2
            // 
            gbConfigurarPLC2.Controls.Add(btnConectarPLC2);
            gbConfigurarPLC2.Controls.Add(lblBaudratePLC2);
            gbConfigurarPLC2.Controls.Add(lblEstadoPLC2);
            gbConfigurarPLC2.Controls.Add(lblPuertoCOMPLC2);
            gbConfigurarPLC2.Controls.Add(cbBaudratePLC2);
            gbConfigurarPLC2.Controls.Add(cbPuertoCOMPLC2);
            gbConfigurarPLC2.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbConfigurarPLC2.Location = new System.Drawing.Point(6, 15);
            gbConfigurarPLC2.Name = "gbConfigurarPLC2";
            gbConfigurarPLC2.Size = new System.Drawing.Size(538, 136);
            gbConfigurarPLC2.TabIndex = 1;
            gbConfigurarPLC2.TabStop = false;
            gbConfigurarPLC2.Text = "Configuración del PLC";
            // 
            // btnConectarPLC2
            // 
            btnConectarPLC2.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConectarPLC2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnConectarPLC2.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnConectarPLC2.Location = new System.Drawing.Point(7, 94);
            btnConectarPLC2.Name = "btnConectarPLC2";
            btnConectarPLC2.Size = new System.Drawing.Size(92, 31);
            btnConectarPLC2.TabIndex = 2;
            btnConectarPLC2.Tag = "Conectar el PLC";
            btnConectarPLC2.Text = "Conectar";
            btnConectarPLC2.UseVisualStyleBackColor = true;
            btnConectarPLC2.Click += new System.EventHandler(btnConectarPLC2_Click);
            // 
            // lblBaudratePLC2
            // 
            lblBaudratePLC2.AutoSize = true;
            lblBaudratePLC2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBaudratePLC2.Location = new System.Drawing.Point(242, 27);
            lblBaudratePLC2.Name = "lblBaudratePLC2";
            lblBaudratePLC2.Size = new System.Drawing.Size(63, 17);
            lblBaudratePLC2.TabIndex = 1;
            lblBaudratePLC2.Text = "Baudrate";
            // 
            // lblEstadoPLC2
            // 
            lblEstadoPLC2.AutoSize = true;
            lblEstadoPLC2.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEstadoPLC2.ForeColor = System.Drawing.Color.Red;
            lblEstadoPLC2.Location = new System.Drawing.Point(242, 94);
            lblEstadoPLC2.Name = "lblEstadoPLC2";
            lblEstadoPLC2.Size = new System.Drawing.Size(142, 13);
            lblEstadoPLC2.TabIndex = 1;
            lblEstadoPLC2.Text = "Estado: PLC Desconectado";
            lblEstadoPLC2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPuertoCOMPLC2
            // 
            lblPuertoCOMPLC2.AutoSize = true;
            lblPuertoCOMPLC2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPuertoCOMPLC2.Location = new System.Drawing.Point(3, 27);
            lblPuertoCOMPLC2.Name = "lblPuertoCOMPLC2";
            lblPuertoCOMPLC2.Size = new System.Drawing.Size(83, 17);
            lblPuertoCOMPLC2.TabIndex = 1;
            lblPuertoCOMPLC2.Text = "Puerto COM";
            // 
            // cbBaudratePLC2
            // 
            cbBaudratePLC2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbBaudratePLC2.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbBaudratePLC2.FormattingEnabled = true;
            cbBaudratePLC2.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "74880", "115200", "230400" });
            cbBaudratePLC2.Location = new System.Drawing.Point(244, 53);
            cbBaudratePLC2.Name = "cbBaudratePLC2";
            cbBaudratePLC2.Size = new System.Drawing.Size(213, 25);
            cbBaudratePLC2.TabIndex = 1;
            cbBaudratePLC2.Text = "9600";
            cbBaudratePLC2.Leave += new System.EventHandler(cbBaudratePLC2_Leave);
            // 
            // cbPuertoCOMPLC2
            // 
            cbPuertoCOMPLC2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbPuertoCOMPLC2.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbPuertoCOMPLC2.FormattingEnabled = true;
            cbPuertoCOMPLC2.Location = new System.Drawing.Point(6, 53);
            cbPuertoCOMPLC2.Name = "cbPuertoCOMPLC2";
            cbPuertoCOMPLC2.Size = new System.Drawing.Size(213, 25);
            cbPuertoCOMPLC2.TabIndex = 0;
            cbPuertoCOMPLC2.Leave += new System.EventHandler(cbPuertoCOMPLC2_Leave);
            // 
            // gbBoletera
            // 
            gbBoletera.Controls.Add(gbGeneral);
            gbBoletera.Controls.Add(gbTicketCode);
            gbBoletera.Location = new System.Drawing.Point(4, 26);
            gbBoletera.Name = "gbBoletera";
            gbBoletera.Padding = new System.Windows.Forms.Padding(3);
            gbBoletera.Size = new System.Drawing.Size(550, 472);
            gbBoletera.TabIndex = 2;
            gbBoletera.Text = "Boletera";
            gbBoletera.UseVisualStyleBackColor = true;
            gbBoletera.Enter += new System.EventHandler(gbBoletera_Enter);
            // 
            // gbGeneral
            // 
            gbGeneral.Controls.Add(chbMostrarBotonVirtual);
            gbGeneral.Controls.Add(chbMostrarNumeroCodigo);
            gbGeneral.Controls.Add(chbImprimirBoletoDosVeces);
            gbGeneral.Controls.Add(txtEspera);
            gbGeneral.Controls.Add(chbRegMovPensiones);
            gbGeneral.Controls.Add(chbUsarServidorWeb);
            gbGeneral.Controls.Add(btnReiniciar);
            gbGeneral.Controls.Add(lblPulsos);
            gbGeneral.Controls.Add(btnProbarSonido);
            gbGeneral.Controls.Add(chkbActivarSonido);
            gbGeneral.Controls.Add(chkbIniciarAutomaticamente);
            gbGeneral.Controls.Add(lblSegImprimir);
            gbGeneral.Controls.Add(lblSegundos);
            gbGeneral.Controls.Add(lblTiempoSubirBarrera);
            gbGeneral.Controls.Add(lblTiempoImprimir);
            gbGeneral.Controls.Add(txtTiempoImprimir);
            gbGeneral.Controls.Add(lblHasta);
            gbGeneral.Controls.Add(lblDesde);
            gbGeneral.Controls.Add(dtpHasta);
            gbGeneral.Controls.Add(dtpDesde);
            gbGeneral.Controls.Add(btnExport);
            gbGeneral.Controls.Add(btnPrintReport);
            gbGeneral.Controls.Add(lblResetRecords);
            gbGeneral.Controls.Add(btnReset);
            gbGeneral.Controls.Add(lblSerie);
            gbGeneral.Controls.Add(cbmSerie);
            gbGeneral.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbGeneral.Location = new System.Drawing.Point(6, 74);
            gbGeneral.Name = "gbGeneral";
            gbGeneral.Size = new System.Drawing.Size(538, 392);
            gbGeneral.TabIndex = 2;
            gbGeneral.TabStop = false;
            gbGeneral.Text = "Configuración general";
            // 
            // chbMostrarBotonVirtual
            // 
            chbMostrarBotonVirtual.AutoSize = true;
            chbMostrarBotonVirtual.Cursor = System.Windows.Forms.Cursors.Hand;
            chbMostrarBotonVirtual.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbMostrarBotonVirtual.Location = new System.Drawing.Point(248, 130);
            chbMostrarBotonVirtual.Name = "chbMostrarBotonVirtual";
            chbMostrarBotonVirtual.Size = new System.Drawing.Size(241, 21);
            chbMostrarBotonVirtual.TabIndex = 26;
            chbMostrarBotonVirtual.Text = "Mostrar botón virtual de impresión";
            chbMostrarBotonVirtual.UseVisualStyleBackColor = true;
            chbMostrarBotonVirtual.CheckedChanged += new System.EventHandler(chbMostrarBotonVirtual_CheckedChanged);
            // 
            // chbMostrarNumeroCodigo
            // 
            chbMostrarNumeroCodigo.AutoSize = true;
            chbMostrarNumeroCodigo.Cursor = System.Windows.Forms.Cursors.Hand;
            chbMostrarNumeroCodigo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbMostrarNumeroCodigo.Location = new System.Drawing.Point(248, 103);
            chbMostrarNumeroCodigo.Name = "chbMostrarNumeroCodigo";
            chbMostrarNumeroCodigo.Size = new System.Drawing.Size(281, 21);
            chbMostrarNumeroCodigo.TabIndex = 25;
            chbMostrarNumeroCodigo.Text = "Mostrar número del código de barras / qr";
            chbMostrarNumeroCodigo.UseVisualStyleBackColor = true;
            chbMostrarNumeroCodigo.CheckedChanged += new System.EventHandler(chbMostrarNumeroCodigo_CheckedChanged);
            // 
            // chbImprimirBoletoDosVeces
            // 
            chbImprimirBoletoDosVeces.AutoSize = true;
            chbImprimirBoletoDosVeces.Cursor = System.Windows.Forms.Cursors.Hand;
            chbImprimirBoletoDosVeces.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbImprimirBoletoDosVeces.Location = new System.Drawing.Point(6, 157);
            chbImprimirBoletoDosVeces.Name = "chbImprimirBoletoDosVeces";
            chbImprimirBoletoDosVeces.Size = new System.Drawing.Size(185, 21);
            chbImprimirBoletoDosVeces.TabIndex = 24;
            chbImprimirBoletoDosVeces.Text = "Imprimir boleto dos veces";
            chbImprimirBoletoDosVeces.UseVisualStyleBackColor = true;
            chbImprimirBoletoDosVeces.Click += new System.EventHandler(chbImprimirBoletoDosVeces_Click);
            // 
            // txtEspera
            // 
            txtEspera.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtEspera.Location = new System.Drawing.Point(248, 58);
            txtEspera.Name = "txtEspera";
            txtEspera.Size = new System.Drawing.Size(108, 25);
            txtEspera.TabIndex = 23;
            txtEspera.Text = "0";
            txtEspera.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtEspera.Leave += new System.EventHandler(txtEspera_Leave);
            // 
            // chbRegMovPensiones
            // 
            chbRegMovPensiones.AutoSize = true;
            chbRegMovPensiones.Cursor = System.Windows.Forms.Cursors.Hand;
            chbRegMovPensiones.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbRegMovPensiones.Location = new System.Drawing.Point(248, 186);
            chbRegMovPensiones.Name = "chbRegMovPensiones";
            chbRegMovPensiones.Size = new System.Drawing.Size(268, 21);
            chbRegMovPensiones.TabIndex = 22;
            chbRegMovPensiones.Text = "Registrar movimientos de las pensiones";
            chbRegMovPensiones.UseVisualStyleBackColor = true;
            chbRegMovPensiones.Visible = false;
            chbRegMovPensiones.CheckedChanged += new System.EventHandler(chbRegMovPensiones_CheckedChanged);
            // 
            // chbUsarServidorWeb
            // 
            chbUsarServidorWeb.AutoSize = true;
            chbUsarServidorWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            chbUsarServidorWeb.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chbUsarServidorWeb.Location = new System.Drawing.Point(248, 158);
            chbUsarServidorWeb.Name = "chbUsarServidorWeb";
            chbUsarServidorWeb.Size = new System.Drawing.Size(137, 21);
            chbUsarServidorWeb.TabIndex = 21;
            chbUsarServidorWeb.Text = "Usar servidor web";
            chbUsarServidorWeb.UseVisualStyleBackColor = true;
            chbUsarServidorWeb.Visible = false;
            chbUsarServidorWeb.Click += new System.EventHandler(chbUsarServidorWeb_Click);
            // 
            // btnReiniciar
            // 
            btnReiniciar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnReiniciar.Font = new System.Drawing.Font("Segoe UI Semilight", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnReiniciar.Location = new System.Drawing.Point(306, 251);
            btnReiniciar.Name = "btnReiniciar";
            btnReiniciar.Size = new System.Drawing.Size(101, 31);
            btnReiniciar.TabIndex = 20;
            btnReiniciar.Text = "Reiniciar";
            btnReiniciar.UseVisualStyleBackColor = true;
            btnReiniciar.Click += new System.EventHandler(btnReiniciar_Click);
            // 
            // lblPulsos
            // 
            lblPulsos.AutoSize = true;
            lblPulsos.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPulsos.Location = new System.Drawing.Point(303, 227);
            lblPulsos.Name = "lblPulsos";
            lblPulsos.Size = new System.Drawing.Size(61, 17);
            lblPulsos.TabIndex = 19;
            lblPulsos.Text = "Pulsos: 0";
            // 
            // btnProbarSonido
            // 
            btnProbarSonido.Cursor = System.Windows.Forms.Cursors.Hand;
            btnProbarSonido.Enabled = false;
            btnProbarSonido.Font = new System.Drawing.Font("Segoe UI Semilight", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnProbarSonido.Location = new System.Drawing.Point(133, 130);
            btnProbarSonido.Name = "btnProbarSonido";
            btnProbarSonido.Size = new System.Drawing.Size(54, 21);
            btnProbarSonido.TabIndex = 18;
            btnProbarSonido.Text = "Probar";
            btnProbarSonido.UseVisualStyleBackColor = true;
            btnProbarSonido.Click += new System.EventHandler(btnProbarSonido_Click);
            // 
            // chkbActivarSonido
            // 
            chkbActivarSonido.AutoSize = true;
            chkbActivarSonido.Cursor = System.Windows.Forms.Cursors.Hand;
            chkbActivarSonido.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkbActivarSonido.Location = new System.Drawing.Point(6, 130);
            chkbActivarSonido.Name = "chkbActivarSonido";
            chkbActivarSonido.Size = new System.Drawing.Size(115, 21);
            chkbActivarSonido.TabIndex = 17;
            chkbActivarSonido.Text = "Activar Sonido";
            chkbActivarSonido.UseVisualStyleBackColor = true;
            chkbActivarSonido.Click += new System.EventHandler(chkbActivarSonido_Click);
            // 
            // chkbIniciarAutomaticamente
            // 
            chkbIniciarAutomaticamente.AutoSize = true;
            chkbIniciarAutomaticamente.Cursor = System.Windows.Forms.Cursors.Hand;
            chkbIniciarAutomaticamente.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkbIniciarAutomaticamente.Location = new System.Drawing.Point(6, 103);
            chkbIniciarAutomaticamente.Name = "chkbIniciarAutomaticamente";
            chkbIniciarAutomaticamente.Size = new System.Drawing.Size(176, 21);
            chkbIniciarAutomaticamente.TabIndex = 16;
            chkbIniciarAutomaticamente.Text = "Iniciar Automáticamente";
            chkbIniciarAutomaticamente.UseVisualStyleBackColor = true;
            chkbIniciarAutomaticamente.Click += new System.EventHandler(chkbIniciarAutomaticamente_Click);
            // 
            // lblSegImprimir
            // 
            lblSegImprimir.AutoSize = true;
            lblSegImprimir.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSegImprimir.Location = new System.Drawing.Point(362, 62);
            lblSegImprimir.Name = "lblSegImprimir";
            lblSegImprimir.Size = new System.Drawing.Size(33, 17);
            lblSegImprimir.TabIndex = 15;
            lblSegImprimir.Text = "Seg.";
            // 
            // lblSegundos
            // 
            lblSegundos.AutoSize = true;
            lblSegundos.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSegundos.Location = new System.Drawing.Point(209, 62);
            lblSegundos.Name = "lblSegundos";
            lblSegundos.Size = new System.Drawing.Size(33, 17);
            lblSegundos.TabIndex = 15;
            lblSegundos.Text = "Seg.";
            // 
            // lblTiempoSubirBarrera
            // 
            lblTiempoSubirBarrera.AutoSize = true;
            lblTiempoSubirBarrera.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTiempoSubirBarrera.Location = new System.Drawing.Point(245, 21);
            lblTiempoSubirBarrera.Name = "lblTiempoSubirBarrera";
            lblTiempoSubirBarrera.Size = new System.Drawing.Size(147, 34);
            lblTiempoSubirBarrera.TabIndex = 14;
            lblTiempoSubirBarrera.Text = "Tiempo de espera para\r\nsubir la barrera";
            // 
            // lblTiempoImprimir
            // 
            lblTiempoImprimir.AutoSize = true;
            lblTiempoImprimir.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTiempoImprimir.Location = new System.Drawing.Point(92, 21);
            lblTiempoImprimir.Name = "lblTiempoImprimir";
            lblTiempoImprimir.Size = new System.Drawing.Size(111, 34);
            lblTiempoImprimir.TabIndex = 14;
            lblTiempoImprimir.Text = "Tiempo para \r\nvolver a imprimir";
            // 
            // txtTiempoImprimir
            // 
            txtTiempoImprimir.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTiempoImprimir.Location = new System.Drawing.Point(95, 59);
            txtTiempoImprimir.Name = "txtTiempoImprimir";
            txtTiempoImprimir.Size = new System.Drawing.Size(108, 25);
            txtTiempoImprimir.TabIndex = 13;
            txtTiempoImprimir.Text = "0";
            txtTiempoImprimir.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtTiempoImprimir.Leave += new System.EventHandler(txtTiempoImprimir_Leave);
            // 
            // lblHasta
            // 
            lblHasta.AutoSize = true;
            lblHasta.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblHasta.Location = new System.Drawing.Point(300, 293);
            lblHasta.Name = "lblHasta";
            lblHasta.Size = new System.Drawing.Size(52, 17);
            lblHasta.TabIndex = 12;
            lblHasta.Text = "HASTA:";
            // 
            // lblDesde
            // 
            lblDesde.AutoSize = true;
            lblDesde.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDesde.Location = new System.Drawing.Point(6, 293);
            lblDesde.Name = "lblDesde";
            lblDesde.Size = new System.Drawing.Size(50, 17);
            lblDesde.TabIndex = 11;
            lblDesde.Text = "DESDE:";
            // 
            // dtpHasta
            // 
            dtpHasta.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpHasta.Location = new System.Drawing.Point(304, 317);
            dtpHasta.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtpHasta.Name = "dtpHasta";
            dtpHasta.Size = new System.Drawing.Size(224, 25);
            dtpHasta.TabIndex = 10;
            // 
            // dtpDesde
            // 
            dtpDesde.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpDesde.Location = new System.Drawing.Point(8, 317);
            dtpDesde.MinDate = new System.DateTime(2022, 1, 1, 0, 0, 0, 0);
            dtpDesde.Name = "dtpDesde";
            dtpDesde.Size = new System.Drawing.Size(223, 25);
            dtpDesde.TabIndex = 9;
            // 
            // btnExport
            // 
            btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            btnExport.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnExport.Location = new System.Drawing.Point(304, 349);
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(224, 36);
            btnExport.TabIndex = 8;
            btnExport.Text = "Exportar Boletos";
            btnExport.UseVisualStyleBackColor = true;
            btnExport.Click += new System.EventHandler(btnExport_Click);
            // 
            // btnPrintReport
            // 
            btnPrintReport.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPrintReport.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnPrintReport.Location = new System.Drawing.Point(7, 349);
            btnPrintReport.Name = "btnPrintReport";
            btnPrintReport.Size = new System.Drawing.Size(224, 36);
            btnPrintReport.TabIndex = 7;
            btnPrintReport.Text = "Imprimir reporte";
            btnPrintReport.UseVisualStyleBackColor = true;
            btnPrintReport.Click += new System.EventHandler(btnPrintReport_Click);
            // 
            // lblResetRecords
            // 
            lblResetRecords.AutoSize = true;
            lblResetRecords.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResetRecords.Location = new System.Drawing.Point(10, 227);
            lblResetRecords.Name = "lblResetRecords";
            lblResetRecords.Size = new System.Drawing.Size(185, 17);
            lblResetRecords.TabIndex = 6;
            lblResetRecords.Text = "¿Desea reiniciar los registros?";
            // 
            // btnReset
            // 
            btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            btnReset.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnReset.Location = new System.Drawing.Point(15, 251);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(101, 31);
            btnReset.TabIndex = 5;
            btnReset.Text = "Reiniciar";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(btnReset_Click);
            // 
            // lblSerie
            // 
            lblSerie.AutoSize = true;
            lblSerie.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSerie.Location = new System.Drawing.Point(10, 38);
            lblSerie.Name = "lblSerie";
            lblSerie.Size = new System.Drawing.Size(37, 17);
            lblSerie.TabIndex = 4;
            lblSerie.Text = "Serie";
            // 
            // cbmSerie
            // 
            cbmSerie.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbmSerie.FormattingEnabled = true;
            cbmSerie.Items.AddRange(new object[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U" });
            cbmSerie.Location = new System.Drawing.Point(13, 59);
            cbmSerie.Name = "cbmSerie";
            cbmSerie.Size = new System.Drawing.Size(65, 25);
            cbmSerie.TabIndex = 2;
            cbmSerie.Leave += new System.EventHandler(cbmSerie_Leave);
            // 
            // gbTicketCode
            // 
            gbTicketCode.Controls.Add(rbNoUsarCodigo);
            gbTicketCode.Controls.Add(rbQRCode);
            gbTicketCode.Controls.Add(rbBarcode);
            gbTicketCode.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbTicketCode.Location = new System.Drawing.Point(6, 3);
            gbTicketCode.Name = "gbTicketCode";
            gbTicketCode.Size = new System.Drawing.Size(538, 65);
            gbTicketCode.TabIndex = 0;
            gbTicketCode.TabStop = false;
            gbTicketCode.Text = "Código del boleto";
            // 
            // rbNoUsarCodigo
            // 
            rbNoUsarCodigo.AutoSize = true;
            rbNoUsarCodigo.Cursor = System.Windows.Forms.Cursors.Hand;
            rbNoUsarCodigo.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbNoUsarCodigo.Location = new System.Drawing.Point(368, 24);
            rbNoUsarCodigo.Name = "rbNoUsarCodigo";
            rbNoUsarCodigo.Size = new System.Drawing.Size(84, 25);
            rbNoUsarCodigo.TabIndex = 2;
            rbNoUsarCodigo.TabStop = true;
            rbNoUsarCodigo.Text = "No usar";
            rbNoUsarCodigo.UseVisualStyleBackColor = true;
            rbNoUsarCodigo.CheckedChanged += new System.EventHandler(rbNoUsarCodigo_CheckedChanged);
            // 
            // rbQRCode
            // 
            rbQRCode.AutoSize = true;
            rbQRCode.Cursor = System.Windows.Forms.Cursors.Hand;
            rbQRCode.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbQRCode.Location = new System.Drawing.Point(214, 24);
            rbQRCode.Name = "rbQRCode";
            rbQRCode.Size = new System.Drawing.Size(108, 25);
            rbQRCode.TabIndex = 1;
            rbQRCode.TabStop = true;
            rbQRCode.Text = "Código QR";
            rbQRCode.UseVisualStyleBackColor = true;
            rbQRCode.Click += new System.EventHandler(rbQRCode_Click);
            // 
            // rbBarcode
            // 
            rbBarcode.AutoSize = true;
            rbBarcode.Cursor = System.Windows.Forms.Cursors.Hand;
            rbBarcode.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbBarcode.Location = new System.Drawing.Point(11, 24);
            rbBarcode.Name = "rbBarcode";
            rbBarcode.Size = new System.Drawing.Size(154, 25);
            rbBarcode.TabIndex = 0;
            rbBarcode.TabStop = true;
            rbBarcode.Text = "Código de barras";
            rbBarcode.UseVisualStyleBackColor = true;
            rbBarcode.Click += new System.EventHandler(rbBarcode_Click);
            // 
            // tbpBoleto
            // 
            tbpBoleto.Controls.Add(lblBoletoLeyenda2);
            tbpBoleto.Controls.Add(lblBoletoDireccion);
            tbpBoleto.Controls.Add(lblBoletoNombre);
            tbpBoleto.Controls.Add(txtBoletoLeyenda);
            tbpBoleto.Controls.Add(txtBoletoDireccion);
            tbpBoleto.Controls.Add(txtBoletoNombre);
            tbpBoleto.Location = new System.Drawing.Point(4, 26);
            tbpBoleto.Name = "tbpBoleto";
            tbpBoleto.Padding = new System.Windows.Forms.Padding(3);
            tbpBoleto.Size = new System.Drawing.Size(550, 472);
            tbpBoleto.TabIndex = 1;
            tbpBoleto.Text = "Boleto";
            tbpBoleto.UseVisualStyleBackColor = true;
            // 
            // lblBoletoLeyenda2
            // 
            lblBoletoLeyenda2.AutoSize = true;
            lblBoletoLeyenda2.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBoletoLeyenda2.Location = new System.Drawing.Point(3, 133);
            lblBoletoLeyenda2.Name = "lblBoletoLeyenda2";
            lblBoletoLeyenda2.Size = new System.Drawing.Size(59, 17);
            lblBoletoLeyenda2.TabIndex = 1;
            lblBoletoLeyenda2.Text = "Leyenda";
            // 
            // lblBoletoDireccion
            // 
            lblBoletoDireccion.AutoSize = true;
            lblBoletoDireccion.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBoletoDireccion.Location = new System.Drawing.Point(6, 67);
            lblBoletoDireccion.Name = "lblBoletoDireccion";
            lblBoletoDireccion.Size = new System.Drawing.Size(66, 17);
            lblBoletoDireccion.TabIndex = 1;
            lblBoletoDireccion.Text = "Dirección";
            // 
            // lblBoletoNombre
            // 
            lblBoletoNombre.AutoSize = true;
            lblBoletoNombre.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBoletoNombre.Location = new System.Drawing.Point(3, 0);
            lblBoletoNombre.Name = "lblBoletoNombre";
            lblBoletoNombre.Size = new System.Drawing.Size(58, 17);
            lblBoletoNombre.TabIndex = 1;
            lblBoletoNombre.Text = "Nombre";
            // 
            // txtBoletoLeyenda
            // 
            txtBoletoLeyenda.Location = new System.Drawing.Point(6, 153);
            txtBoletoLeyenda.Multiline = true;
            txtBoletoLeyenda.Name = "txtBoletoLeyenda";
            txtBoletoLeyenda.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtBoletoLeyenda.Size = new System.Drawing.Size(538, 289);
            txtBoletoLeyenda.TabIndex = 3;
            txtBoletoLeyenda.Text = resources.GetString("txtBoletoLeyenda.Text");
            txtBoletoLeyenda.Leave += new System.EventHandler(txtBoletoLeyenda_Leave);
            // 
            // txtBoletoDireccion
            // 
            txtBoletoDireccion.Location = new System.Drawing.Point(6, 87);
            txtBoletoDireccion.Multiline = true;
            txtBoletoDireccion.Name = "txtBoletoDireccion";
            txtBoletoDireccion.Size = new System.Drawing.Size(538, 43);
            txtBoletoDireccion.TabIndex = 1;
            txtBoletoDireccion.Text = "Calle Ejemplo 100, Col. Centro, Ciudad Ejemplo, México. C.P. 00000";
            txtBoletoDireccion.Leave += new System.EventHandler(txtBoletoDireccion_Leave);
            // 
            // txtBoletoNombre
            // 
            txtBoletoNombre.Location = new System.Drawing.Point(6, 23);
            txtBoletoNombre.Multiline = true;
            txtBoletoNombre.Name = "txtBoletoNombre";
            txtBoletoNombre.Size = new System.Drawing.Size(538, 41);
            txtBoletoNombre.TabIndex = 0;
            txtBoletoNombre.Text = "Prirenix";
            txtBoletoNombre.Leave += new System.EventHandler(txtBoletoNombre_Leave);
            // 
            // tpInicio
            // 
            tpInicio.Controls.Add(btnImprimirVirtual);
            tpInicio.Controls.Add(lblEspacionPrincipal);
            tpInicio.Controls.Add(gbPensiones);
            tpInicio.Controls.Add(btnIniciar);
            tpInicio.Controls.Add(gbConfigurationPrinter);
            tpInicio.Controls.Add(gbConfiguracionPLC);
            tpInicio.Location = new System.Drawing.Point(4, 26);
            tpInicio.Name = "tpInicio";
            tpInicio.Padding = new System.Windows.Forms.Padding(3);
            tpInicio.Size = new System.Drawing.Size(550, 472);
            tpInicio.TabIndex = 0;
            tpInicio.Text = "Inicio";
            tpInicio.UseVisualStyleBackColor = true;
            // 
            // btnImprimirVirtual
            // 
            btnImprimirVirtual.Cursor = System.Windows.Forms.Cursors.Hand;
            btnImprimirVirtual.Font = new System.Drawing.Font("Segoe UI Emoji", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnImprimirVirtual.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            btnImprimirVirtual.Location = new System.Drawing.Point(114, 416);
            btnImprimirVirtual.Name = "btnImprimirVirtual";
            btnImprimirVirtual.Size = new System.Drawing.Size(308, 50);
            btnImprimirVirtual.TabIndex = 10;
            btnImprimirVirtual.Text = "IMPRIMIR";
            btnImprimirVirtual.UseVisualStyleBackColor = true;
            btnImprimirVirtual.Visible = false;
            btnImprimirVirtual.Click += new System.EventHandler(btnImprimirVirtual_Click);
            // 
            // lblEspacionPrincipal
            // 
            lblEspacionPrincipal.AutoSize = true;
            lblEspacionPrincipal.Location = new System.Drawing.Point(3, 452);
            lblEspacionPrincipal.Name = "lblEspacionPrincipal";
            lblEspacionPrincipal.Size = new System.Drawing.Size(73, 17);
            lblEspacionPrincipal.TabIndex = 2;
            lblEspacionPrincipal.Text = "Espacios: 0";
            lblEspacionPrincipal.Visible = false;
            // 
            // gbPensiones
            // 
            gbPensiones.Controls.Add(btnValidarPension);
            gbPensiones.Controls.Add(txtPension);
            gbPensiones.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbPensiones.Location = new System.Drawing.Point(6, 265);
            gbPensiones.Name = "gbPensiones";
            gbPensiones.Size = new System.Drawing.Size(538, 145);
            gbPensiones.TabIndex = 2;
            gbPensiones.TabStop = false;
            gbPensiones.Text = "Pensiones";
            // 
            // btnValidarPension
            // 
            btnValidarPension.Cursor = System.Windows.Forms.Cursors.Hand;
            btnValidarPension.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnValidarPension.Location = new System.Drawing.Point(207, 55);
            btnValidarPension.Name = "btnValidarPension";
            btnValidarPension.Size = new System.Drawing.Size(130, 31);
            btnValidarPension.TabIndex = 1;
            btnValidarPension.Tag = "ValidarPensión";
            btnValidarPension.Text = "Validar pensión";
            btnValidarPension.UseVisualStyleBackColor = true;
            btnValidarPension.Click += new System.EventHandler(btnValidarPension_Click);
            // 
            // txtPension
            // 
            txtPension.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPension.Location = new System.Drawing.Point(48, 24);
            txtPension.Name = "txtPension";
            txtPension.Size = new System.Drawing.Size(451, 25);
            txtPension.TabIndex = 1;
            txtPension.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPension_KeyDown);
            // 
            // btnIniciar
            // 
            btnIniciar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnIniciar.Font = new System.Drawing.Font("Segoe UI Emoji", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnIniciar.ForeColor = System.Drawing.Color.ForestGreen;
            btnIniciar.Location = new System.Drawing.Point(396, 428);
            btnIniciar.Name = "btnIniciar";
            btnIniciar.Size = new System.Drawing.Size(148, 38);
            btnIniciar.TabIndex = 9;
            btnIniciar.Text = "Iniciar";
            btnIniciar.UseVisualStyleBackColor = true;
            btnIniciar.Click += new System.EventHandler(btnIniciar_Click);
            // 
            // gbConfigurationPrinter
            // 
            gbConfigurationPrinter.Controls.Add(btnConnectPrinter);
            gbConfigurationPrinter.Controls.Add(label1);
            gbConfigurationPrinter.Controls.Add(lblConnectionPrinter);
            gbConfigurationPrinter.Controls.Add(label3);
            gbConfigurationPrinter.Controls.Add(cmbBaudratePrinter);
            gbConfigurationPrinter.Controls.Add(cmbPortCOMPrinter);
            gbConfigurationPrinter.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbConfigurationPrinter.Location = new System.Drawing.Point(6, 133);
            gbConfigurationPrinter.Name = "gbConfigurationPrinter";
            gbConfigurationPrinter.Size = new System.Drawing.Size(538, 126);
            gbConfigurationPrinter.TabIndex = 0;
            gbConfigurationPrinter.TabStop = false;
            gbConfigurationPrinter.Text = "Configuración de la impresora";
            // 
            // btnConnectPrinter
            // 
            btnConnectPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConnectPrinter.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnConnectPrinter.Location = new System.Drawing.Point(6, 84);
            btnConnectPrinter.Name = "btnConnectPrinter";
            btnConnectPrinter.Size = new System.Drawing.Size(92, 32);
            btnConnectPrinter.TabIndex = 7;
            btnConnectPrinter.Text = "Conectar";
            btnConnectPrinter.UseVisualStyleBackColor = true;
            btnConnectPrinter.Click += new System.EventHandler(btnConnectPrinter_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.Location = new System.Drawing.Point(241, 29);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(63, 17);
            label1.TabIndex = 1;
            label1.Text = "Baudrate";
            // 
            // lblConnectionPrinter
            // 
            lblConnectionPrinter.AutoSize = true;
            lblConnectionPrinter.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblConnectionPrinter.ForeColor = System.Drawing.Color.Red;
            lblConnectionPrinter.Location = new System.Drawing.Point(242, 84);
            lblConnectionPrinter.Name = "lblConnectionPrinter";
            lblConnectionPrinter.Size = new System.Drawing.Size(174, 13);
            lblConnectionPrinter.TabIndex = 1;
            lblConnectionPrinter.Text = "Estado: Impresora Desconectada";
            lblConnectionPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.Location = new System.Drawing.Point(3, 29);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(83, 17);
            label3.TabIndex = 1;
            label3.Text = "Puerto COM";
            // 
            // cmbBaudratePrinter
            // 
            cmbBaudratePrinter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbBaudratePrinter.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbBaudratePrinter.FormattingEnabled = true;
            cmbBaudratePrinter.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "74880", "115200", "230400" });
            cmbBaudratePrinter.Location = new System.Drawing.Point(243, 53);
            cmbBaudratePrinter.Name = "cmbBaudratePrinter";
            cmbBaudratePrinter.Size = new System.Drawing.Size(213, 25);
            cmbBaudratePrinter.TabIndex = 6;
            cmbBaudratePrinter.Text = "115200";
            cmbBaudratePrinter.Leave += new System.EventHandler(cmbBaudratePrinter_Leave);
            // 
            // cmbPortCOMPrinter
            // 
            cmbPortCOMPrinter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbPortCOMPrinter.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbPortCOMPrinter.FormattingEnabled = true;
            cmbPortCOMPrinter.Location = new System.Drawing.Point(6, 53);
            cmbPortCOMPrinter.Name = "cmbPortCOMPrinter";
            cmbPortCOMPrinter.Size = new System.Drawing.Size(213, 25);
            cmbPortCOMPrinter.TabIndex = 5;
            cmbPortCOMPrinter.Leave += new System.EventHandler(cmbPortCOMPrinter_Leave);
            // 
            // gbConfiguracionPLC
            // 
            gbConfiguracionPLC.Controls.Add(btnConectarPLC);
            gbConfiguracionPLC.Controls.Add(lblBaudratePLC);
            gbConfiguracionPLC.Controls.Add(lblConnectionStatusPLC);
            gbConfiguracionPLC.Controls.Add(lblPuertoPLC);
            gbConfiguracionPLC.Controls.Add(cmbBaudratePLC);
            gbConfiguracionPLC.Controls.Add(cmbPuertoCOMPLC);
            gbConfiguracionPLC.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbConfiguracionPLC.Location = new System.Drawing.Point(6, 3);
            gbConfiguracionPLC.Name = "gbConfiguracionPLC";
            gbConfiguracionPLC.Size = new System.Drawing.Size(538, 124);
            gbConfiguracionPLC.TabIndex = 0;
            gbConfiguracionPLC.TabStop = false;
            gbConfiguracionPLC.Text = "Configuración del PLC";
            // 
            // btnConectarPLC
            // 
            btnConectarPLC.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConectarPLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnConectarPLC.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnConectarPLC.Location = new System.Drawing.Point(6, 84);
            btnConectarPLC.Name = "btnConectarPLC";
            btnConectarPLC.Size = new System.Drawing.Size(92, 31);
            btnConectarPLC.TabIndex = 2;
            btnConectarPLC.Tag = "Conectar el PLC";
            btnConectarPLC.Text = "Conectar";
            btnConectarPLC.UseVisualStyleBackColor = true;
            btnConectarPLC.Click += new System.EventHandler(btnConectarPLC_Click);
            // 
            // lblBaudratePLC
            // 
            lblBaudratePLC.AutoSize = true;
            lblBaudratePLC.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBaudratePLC.Location = new System.Drawing.Point(242, 27);
            lblBaudratePLC.Name = "lblBaudratePLC";
            lblBaudratePLC.Size = new System.Drawing.Size(63, 17);
            lblBaudratePLC.TabIndex = 1;
            lblBaudratePLC.Text = "Baudrate";
            // 
            // lblConnectionStatusPLC
            // 
            lblConnectionStatusPLC.AutoSize = true;
            lblConnectionStatusPLC.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblConnectionStatusPLC.ForeColor = System.Drawing.Color.Red;
            lblConnectionStatusPLC.Location = new System.Drawing.Point(242, 94);
            lblConnectionStatusPLC.Name = "lblConnectionStatusPLC";
            lblConnectionStatusPLC.Size = new System.Drawing.Size(142, 13);
            lblConnectionStatusPLC.TabIndex = 1;
            lblConnectionStatusPLC.Text = "Estado: PLC Desconectado";
            lblConnectionStatusPLC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPuertoPLC
            // 
            lblPuertoPLC.AutoSize = true;
            lblPuertoPLC.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPuertoPLC.Location = new System.Drawing.Point(3, 27);
            lblPuertoPLC.Name = "lblPuertoPLC";
            lblPuertoPLC.Size = new System.Drawing.Size(83, 17);
            lblPuertoPLC.TabIndex = 1;
            lblPuertoPLC.Text = "Puerto COM";
            // 
            // cmbBaudratePLC
            // 
            cmbBaudratePLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbBaudratePLC.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbBaudratePLC.FormattingEnabled = true;
            cmbBaudratePLC.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "74880", "115200", "230400" });
            cmbBaudratePLC.Location = new System.Drawing.Point(244, 53);
            cmbBaudratePLC.Name = "cmbBaudratePLC";
            cmbBaudratePLC.Size = new System.Drawing.Size(213, 25);
            cmbBaudratePLC.TabIndex = 1;
            cmbBaudratePLC.Text = "9600";
            cmbBaudratePLC.Leave += new System.EventHandler(cmbBaudratePLC_Leave);
            // 
            // cmbPuertoCOMPLC
            // 
            cmbPuertoCOMPLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmbPuertoCOMPLC.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmbPuertoCOMPLC.FormattingEnabled = true;
            cmbPuertoCOMPLC.Location = new System.Drawing.Point(6, 53);
            cmbPuertoCOMPLC.Name = "cmbPuertoCOMPLC";
            cmbPuertoCOMPLC.Size = new System.Drawing.Size(213, 25);
            cmbPuertoCOMPLC.TabIndex = 0;
            cmbPuertoCOMPLC.Leave += new System.EventHandler(cmbPuertoCOMPLC_Leave);
            // 
            // tbcBoletera
            // 
            tbcBoletera.Controls.Add(tpInicio);
            tbcBoletera.Controls.Add(tpConfigurarPLC);
            tbcBoletera.Controls.Add(tpConfigurarImpresora);
            tbcBoletera.Controls.Add(tbpBoleto);
            tbcBoletera.Controls.Add(gbBoletera);
            tbcBoletera.Controls.Add(tbPensiones);
            tbcBoletera.Controls.Add(tbpContact);
            tbcBoletera.Location = new System.Drawing.Point(13, 3);
            tbcBoletera.Name = "tbcBoletera";
            tbcBoletera.SelectedIndex = 0;
            tbcBoletera.Size = new System.Drawing.Size(558, 502);
            tbcBoletera.TabIndex = 0;
            tbcBoletera.Selected += new System.Windows.Forms.TabControlEventHandler(tbcBoletera_Selected);
            // 
            // tpConfigurarImpresora
            // 
            tpConfigurarImpresora.Controls.Add(gbImpresoraUSB);
            tpConfigurarImpresora.Controls.Add(gbConexionImpresora);
            tpConfigurarImpresora.Controls.Add(gbConfigurarImpresora2);
            tpConfigurarImpresora.Location = new System.Drawing.Point(4, 26);
            tpConfigurarImpresora.Name = "tpConfigurarImpresora";
            tpConfigurarImpresora.Padding = new System.Windows.Forms.Padding(3);
            tpConfigurarImpresora.Size = new System.Drawing.Size(550, 472);
            tpConfigurarImpresora.TabIndex = 5;
            tpConfigurarImpresora.Text = "Configurar impresora";
            tpConfigurarImpresora.UseVisualStyleBackColor = true;
            // 
            // gbImpresoraUSB
            // 
            gbImpresoraUSB.Controls.Add(txtAnchoPapel);
            gbImpresoraUSB.Controls.Add(lblAnchoPapel);
            gbImpresoraUSB.Controls.Add(txtAltoImagen);
            gbImpresoraUSB.Controls.Add(txtAnchoImagen);
            gbImpresoraUSB.Controls.Add(txtTamCodigo);
            gbImpresoraUSB.Controls.Add(txtTamFuente);
            gbImpresoraUSB.Controls.Add(txtTamPapel);
            gbImpresoraUSB.Controls.Add(lblX);
            gbImpresoraUSB.Controls.Add(lblTamImagen);
            gbImpresoraUSB.Controls.Add(btnEliminarImagen);
            gbImpresoraUSB.Controls.Add(btnCargarImagen);
            gbImpresoraUSB.Controls.Add(pbLogo);
            gbImpresoraUSB.Controls.Add(btnVistaPrevia);
            gbImpresoraUSB.Controls.Add(btnProbar);
            gbImpresoraUSB.Controls.Add(lblImpresoraUSB);
            gbImpresoraUSB.Controls.Add(lblTamCodigo);
            gbImpresoraUSB.Controls.Add(lblTamLetra);
            gbImpresoraUSB.Controls.Add(lblLogo);
            gbImpresoraUSB.Controls.Add(lblTamImpresora);
            gbImpresoraUSB.Controls.Add(cbImpresoras);
            gbImpresoraUSB.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbImpresoraUSB.Location = new System.Drawing.Point(9, 216);
            gbImpresoraUSB.Name = "gbImpresoraUSB";
            gbImpresoraUSB.Size = new System.Drawing.Size(535, 247);
            gbImpresoraUSB.TabIndex = 3;
            gbImpresoraUSB.TabStop = false;
            gbImpresoraUSB.Text = "Configuración de la impresora conectada por USB";
            gbImpresoraUSB.Visible = false;
            // 
            // txtAnchoPapel
            // 
            txtAnchoPapel.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAnchoPapel.Location = new System.Drawing.Point(9, 88);
            txtAnchoPapel.Name = "txtAnchoPapel";
            txtAnchoPapel.Size = new System.Drawing.Size(81, 22);
            txtAnchoPapel.TabIndex = 17;
            txtAnchoPapel.Leave += new System.EventHandler(txtAnchoPapel_Leave);
            // 
            // lblAnchoPapel
            // 
            lblAnchoPapel.AutoSize = true;
            lblAnchoPapel.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAnchoPapel.Location = new System.Drawing.Point(6, 68);
            lblAnchoPapel.Name = "lblAnchoPapel";
            lblAnchoPapel.Size = new System.Drawing.Size(84, 17);
            lblAnchoPapel.TabIndex = 16;
            lblAnchoPapel.Text = "Ancho Papel";
            // 
            // txtAltoImagen
            // 
            txtAltoImagen.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAltoImagen.Location = new System.Drawing.Point(314, 161);
            txtAltoImagen.Name = "txtAltoImagen";
            txtAltoImagen.Size = new System.Drawing.Size(67, 22);
            txtAltoImagen.TabIndex = 15;
            txtAltoImagen.Text = "100";
            txtAltoImagen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAltoImagen.Leave += new System.EventHandler(txtAltoImagen_Leave_1);
            // 
            // txtAnchoImagen
            // 
            txtAnchoImagen.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtAnchoImagen.Location = new System.Drawing.Point(221, 161);
            txtAnchoImagen.Name = "txtAnchoImagen";
            txtAnchoImagen.Size = new System.Drawing.Size(67, 22);
            txtAnchoImagen.TabIndex = 14;
            txtAnchoImagen.Text = "100";
            txtAnchoImagen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtAnchoImagen.Leave += new System.EventHandler(txtAnchoImagen_Leave_1);
            // 
            // txtTamCodigo
            // 
            txtTamCodigo.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTamCodigo.Location = new System.Drawing.Point(281, 88);
            txtTamCodigo.Name = "txtTamCodigo";
            txtTamCodigo.Size = new System.Drawing.Size(82, 22);
            txtTamCodigo.TabIndex = 13;
            txtTamCodigo.Leave += new System.EventHandler(txtTamCodigo_Leave_1);
            // 
            // txtTamFuente
            // 
            txtTamFuente.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTamFuente.Location = new System.Drawing.Point(190, 88);
            txtTamFuente.Name = "txtTamFuente";
            txtTamFuente.Size = new System.Drawing.Size(82, 22);
            txtTamFuente.TabIndex = 12;
            txtTamFuente.Leave += new System.EventHandler(txtTamFuente_Leave_1);
            // 
            // txtTamPapel
            // 
            txtTamPapel.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTamPapel.Location = new System.Drawing.Point(99, 88);
            txtTamPapel.Name = "txtTamPapel";
            txtTamPapel.Size = new System.Drawing.Size(81, 22);
            txtTamPapel.TabIndex = 11;
            txtTamPapel.Leave += new System.EventHandler(txtTamPapel_Leave_1);
            // 
            // lblX
            // 
            lblX.AutoSize = true;
            lblX.Location = new System.Drawing.Point(291, 161);
            lblX.Name = "lblX";
            lblX.Size = new System.Drawing.Size(17, 17);
            lblX.TabIndex = 10;
            lblX.Text = "X";
            // 
            // lblTamImagen
            // 
            lblTamImagen.AutoSize = true;
            lblTamImagen.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTamImagen.Location = new System.Drawing.Point(218, 136);
            lblTamImagen.Name = "lblTamImagen";
            lblTamImagen.Size = new System.Drawing.Size(86, 17);
            lblTamImagen.TabIndex = 9;
            lblTamImagen.Text = "Tam. Imagen";
            // 
            // btnEliminarImagen
            // 
            btnEliminarImagen.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEliminarImagen.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnEliminarImagen.Location = new System.Drawing.Point(55, 218);
            btnEliminarImagen.Name = "btnEliminarImagen";
            btnEliminarImagen.Size = new System.Drawing.Size(75, 24);
            btnEliminarImagen.TabIndex = 6;
            btnEliminarImagen.Text = "Eliminar";
            btnEliminarImagen.UseVisualStyleBackColor = true;
            btnEliminarImagen.Click += new System.EventHandler(btnEliminarImagen_Click);
            // 
            // btnCargarImagen
            // 
            btnCargarImagen.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCargarImagen.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCargarImagen.Location = new System.Drawing.Point(136, 218);
            btnCargarImagen.Name = "btnCargarImagen";
            btnCargarImagen.Size = new System.Drawing.Size(75, 24);
            btnCargarImagen.TabIndex = 5;
            btnCargarImagen.Text = "Cargar";
            btnCargarImagen.UseVisualStyleBackColor = true;
            btnCargarImagen.Click += new System.EventHandler(btnCargarImagen_Click);
            // 
            // pbLogo
            // 
            pbLogo.Location = new System.Drawing.Point(6, 136);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new System.Drawing.Size(206, 75);
            pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbLogo.TabIndex = 4;
            pbLogo.TabStop = false;
            // 
            // btnVistaPrevia
            // 
            btnVistaPrevia.Cursor = System.Windows.Forms.Cursors.Hand;
            btnVistaPrevia.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnVistaPrevia.Location = new System.Drawing.Point(218, 40);
            btnVistaPrevia.Name = "btnVistaPrevia";
            btnVistaPrevia.Size = new System.Drawing.Size(100, 25);
            btnVistaPrevia.TabIndex = 3;
            btnVistaPrevia.Text = "Vista previa";
            btnVistaPrevia.UseVisualStyleBackColor = true;
            btnVistaPrevia.Click += new System.EventHandler(btnVistaPrevia_Click);
            // 
            // btnProbar
            // 
            btnProbar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnProbar.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnProbar.Location = new System.Drawing.Point(318, 40);
            btnProbar.Name = "btnProbar";
            btnProbar.Size = new System.Drawing.Size(75, 25);
            btnProbar.TabIndex = 3;
            btnProbar.Text = "Probar";
            btnProbar.UseVisualStyleBackColor = true;
            btnProbar.Click += new System.EventHandler(btnProbar_Click);
            // 
            // lblImpresoraUSB
            // 
            lblImpresoraUSB.AutoSize = true;
            lblImpresoraUSB.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblImpresoraUSB.Location = new System.Drawing.Point(3, 20);
            lblImpresoraUSB.Name = "lblImpresoraUSB";
            lblImpresoraUSB.Size = new System.Drawing.Size(70, 17);
            lblImpresoraUSB.TabIndex = 2;
            lblImpresoraUSB.Text = "Impresora";
            // 
            // lblTamCodigo
            // 
            lblTamCodigo.AutoSize = true;
            lblTamCodigo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTamCodigo.Location = new System.Drawing.Point(278, 68);
            lblTamCodigo.Name = "lblTamCodigo";
            lblTamCodigo.Size = new System.Drawing.Size(83, 17);
            lblTamCodigo.TabIndex = 2;
            lblTamCodigo.Text = "Tam. Código";
            // 
            // lblTamLetra
            // 
            lblTamLetra.AutoSize = true;
            lblTamLetra.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTamLetra.Location = new System.Drawing.Point(187, 68);
            lblTamLetra.Name = "lblTamLetra";
            lblTamLetra.Size = new System.Drawing.Size(70, 17);
            lblTamLetra.TabIndex = 2;
            lblTamLetra.Text = "Tam. Letra";
            // 
            // lblLogo
            // 
            lblLogo.AutoSize = true;
            lblLogo.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLogo.Location = new System.Drawing.Point(6, 116);
            lblLogo.Name = "lblLogo";
            lblLogo.Size = new System.Drawing.Size(38, 17);
            lblLogo.TabIndex = 2;
            lblLogo.Text = "Logo";
            // 
            // lblTamImpresora
            // 
            lblTamImpresora.AutoSize = true;
            lblTamImpresora.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTamImpresora.Location = new System.Drawing.Point(96, 68);
            lblTamImpresora.Name = "lblTamImpresora";
            lblTamImpresora.Size = new System.Drawing.Size(70, 17);
            lblTamImpresora.TabIndex = 2;
            lblTamImpresora.Text = "Alto Papel";
            // 
            // cbImpresoras
            // 
            cbImpresoras.Cursor = System.Windows.Forms.Cursors.Hand;
            cbImpresoras.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbImpresoras.FormattingEnabled = true;
            cbImpresoras.Location = new System.Drawing.Point(6, 40);
            cbImpresoras.Name = "cbImpresoras";
            cbImpresoras.Size = new System.Drawing.Size(206, 25);
            cbImpresoras.TabIndex = 0;
            cbImpresoras.Leave += new System.EventHandler(cbImpresoras_Leave);
            // 
            // gbConexionImpresora
            // 
            gbConexionImpresora.Controls.Add(rbImpresoraUSB);
            gbConexionImpresora.Controls.Add(rbImpresoraCOM);
            gbConexionImpresora.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbConexionImpresora.Location = new System.Drawing.Point(9, 6);
            gbConexionImpresora.Name = "gbConexionImpresora";
            gbConexionImpresora.Size = new System.Drawing.Size(535, 54);
            gbConexionImpresora.TabIndex = 2;
            gbConexionImpresora.TabStop = false;
            gbConexionImpresora.Text = "Conexión de la impresora";
            // 
            // rbImpresoraUSB
            // 
            rbImpresoraUSB.AutoSize = true;
            rbImpresoraUSB.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbImpresoraUSB.Location = new System.Drawing.Point(366, 24);
            rbImpresoraUSB.Name = "rbImpresoraUSB";
            rbImpresoraUSB.Size = new System.Drawing.Size(50, 21);
            rbImpresoraUSB.TabIndex = 0;
            rbImpresoraUSB.Text = "USB";
            rbImpresoraUSB.UseVisualStyleBackColor = true;
            rbImpresoraUSB.CheckedChanged += new System.EventHandler(rbImpresoraUSB_CheckedChanged);
            // 
            // rbImpresoraCOM
            // 
            rbImpresoraCOM.AutoSize = true;
            rbImpresoraCOM.Checked = true;
            rbImpresoraCOM.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbImpresoraCOM.Location = new System.Drawing.Point(89, 24);
            rbImpresoraCOM.Name = "rbImpresoraCOM";
            rbImpresoraCOM.Size = new System.Drawing.Size(56, 21);
            rbImpresoraCOM.TabIndex = 0;
            rbImpresoraCOM.TabStop = true;
            rbImpresoraCOM.Text = "COM";
            rbImpresoraCOM.UseVisualStyleBackColor = true;
            rbImpresoraCOM.CheckedChanged += new System.EventHandler(rbImpresoraCOM_CheckedChanged);
            // 
            // gbConfigurarImpresora2
            // 
            gbConfigurarImpresora2.Controls.Add(chkbStatusPaper);
            gbConfigurarImpresora2.Controls.Add(btnProbarImpresora);
            gbConfigurarImpresora2.Controls.Add(chkbTakeTicketMonitor);
            gbConfigurarImpresora2.Controls.Add(btnConectarImpresora2);
            gbConfigurarImpresora2.Controls.Add(lblBaudrateImpresora2);
            gbConfigurarImpresora2.Controls.Add(lblEstadoImpresora2);
            gbConfigurarImpresora2.Controls.Add(lblPuertoCOMImpresora2);
            gbConfigurarImpresora2.Controls.Add(cbBaudrateImpresora2);
            gbConfigurarImpresora2.Controls.Add(cbPuertoImpresora2);
            gbConfigurarImpresora2.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            gbConfigurarImpresora2.Location = new System.Drawing.Point(9, 66);
            gbConfigurarImpresora2.Name = "gbConfigurarImpresora2";
            gbConfigurarImpresora2.Size = new System.Drawing.Size(535, 144);
            gbConfigurarImpresora2.TabIndex = 1;
            gbConfigurarImpresora2.TabStop = false;
            gbConfigurarImpresora2.Text = "Configuración de la impresora conectada por puerto COM";
            // 
            // chkbStatusPaper
            // 
            chkbStatusPaper.AutoSize = true;
            chkbStatusPaper.Cursor = System.Windows.Forms.Cursors.Hand;
            chkbStatusPaper.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkbStatusPaper.Location = new System.Drawing.Point(259, 122);
            chkbStatusPaper.Name = "chkbStatusPaper";
            chkbStatusPaper.Size = new System.Drawing.Size(199, 21);
            chkbStatusPaper.TabIndex = 9;
            chkbStatusPaper.Text = "Monitorear estado del papel";
            chkbStatusPaper.UseVisualStyleBackColor = true;
            chkbStatusPaper.CheckedChanged += new System.EventHandler(chkbStatusPaper_CheckedChanged);
            // 
            // btnProbarImpresora
            // 
            btnProbarImpresora.Cursor = System.Windows.Forms.Cursors.Hand;
            btnProbarImpresora.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnProbarImpresora.Location = new System.Drawing.Point(125, 84);
            btnProbarImpresora.Name = "btnProbarImpresora";
            btnProbarImpresora.Size = new System.Drawing.Size(98, 32);
            btnProbarImpresora.TabIndex = 1;
            btnProbarImpresora.Text = "Probar";
            btnProbarImpresora.UseVisualStyleBackColor = true;
            btnProbarImpresora.Click += new System.EventHandler(btnProbarImpresora_Click);
            // 
            // chkbTakeTicketMonitor
            // 
            chkbTakeTicketMonitor.AutoSize = true;
            chkbTakeTicketMonitor.Cursor = System.Windows.Forms.Cursors.Hand;
            chkbTakeTicketMonitor.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkbTakeTicketMonitor.Location = new System.Drawing.Point(6, 122);
            chkbTakeTicketMonitor.Name = "chkbTakeTicketMonitor";
            chkbTakeTicketMonitor.Size = new System.Drawing.Size(196, 21);
            chkbTakeTicketMonitor.TabIndex = 8;
            chkbTakeTicketMonitor.Text = "Monitorear toma del boleto";
            chkbTakeTicketMonitor.UseVisualStyleBackColor = true;
            chkbTakeTicketMonitor.Click += new System.EventHandler(chkbTakeTicketMonitor_Click);
            // 
            // btnConectarImpresora2
            // 
            btnConectarImpresora2.Cursor = System.Windows.Forms.Cursors.Hand;
            btnConectarImpresora2.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnConectarImpresora2.Location = new System.Drawing.Point(6, 84);
            btnConectarImpresora2.Name = "btnConectarImpresora2";
            btnConectarImpresora2.Size = new System.Drawing.Size(92, 32);
            btnConectarImpresora2.TabIndex = 7;
            btnConectarImpresora2.Text = "Conectar";
            btnConectarImpresora2.UseVisualStyleBackColor = true;
            btnConectarImpresora2.Click += new System.EventHandler(btnConectarImpresora2_Click);
            // 
            // lblBaudrateImpresora2
            // 
            lblBaudrateImpresora2.AutoSize = true;
            lblBaudrateImpresora2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBaudrateImpresora2.Location = new System.Drawing.Point(255, 29);
            lblBaudrateImpresora2.Name = "lblBaudrateImpresora2";
            lblBaudrateImpresora2.Size = new System.Drawing.Size(63, 17);
            lblBaudrateImpresora2.TabIndex = 1;
            lblBaudrateImpresora2.Text = "Baudrate";
            // 
            // lblEstadoImpresora2
            // 
            lblEstadoImpresora2.AutoSize = true;
            lblEstadoImpresora2.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblEstadoImpresora2.ForeColor = System.Drawing.Color.Red;
            lblEstadoImpresora2.Location = new System.Drawing.Point(256, 84);
            lblEstadoImpresora2.Name = "lblEstadoImpresora2";
            lblEstadoImpresora2.Size = new System.Drawing.Size(174, 13);
            lblEstadoImpresora2.TabIndex = 1;
            lblEstadoImpresora2.Text = "Estado: Impresora Desconectada";
            lblEstadoImpresora2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPuertoCOMImpresora2
            // 
            lblPuertoCOMImpresora2.AutoSize = true;
            lblPuertoCOMImpresora2.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPuertoCOMImpresora2.Location = new System.Drawing.Point(3, 29);
            lblPuertoCOMImpresora2.Name = "lblPuertoCOMImpresora2";
            lblPuertoCOMImpresora2.Size = new System.Drawing.Size(83, 17);
            lblPuertoCOMImpresora2.TabIndex = 1;
            lblPuertoCOMImpresora2.Text = "Puerto COM";
            // 
            // cbBaudrateImpresora2
            // 
            cbBaudrateImpresora2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbBaudrateImpresora2.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbBaudrateImpresora2.FormattingEnabled = true;
            cbBaudrateImpresora2.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "74880", "115200", "230400" });
            cbBaudrateImpresora2.Location = new System.Drawing.Point(257, 53);
            cbBaudrateImpresora2.Name = "cbBaudrateImpresora2";
            cbBaudrateImpresora2.Size = new System.Drawing.Size(213, 25);
            cbBaudrateImpresora2.TabIndex = 6;
            cbBaudrateImpresora2.Text = "115200";
            cbBaudrateImpresora2.Leave += new System.EventHandler(cbBaudrateImpresora2_Leave);
            // 
            // cbPuertoImpresora2
            // 
            cbPuertoImpresora2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbPuertoImpresora2.Font = new System.Drawing.Font("Segoe UI Light", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cbPuertoImpresora2.FormattingEnabled = true;
            cbPuertoImpresora2.Location = new System.Drawing.Point(6, 53);
            cbPuertoImpresora2.Name = "cbPuertoImpresora2";
            cbPuertoImpresora2.Size = new System.Drawing.Size(213, 25);
            cbPuertoImpresora2.TabIndex = 5;
            cbPuertoImpresora2.Leave += new System.EventHandler(cbPuertoImpresora2_Leave);
            // 
            // tbPensiones
            // 
            tbPensiones.Controls.Add(rbServidorWeb);
            tbPensiones.Controls.Add(lblPensionesPregunta);
            tbPensiones.Controls.Add(rbServidor);
            tbPensiones.Controls.Add(rbLocal);
            tbPensiones.Controls.Add(lblLicenciaValida);
            tbPensiones.Controls.Add(tbcConfigurarPensiones);
            tbPensiones.Controls.Add(btnValidarLicencia);
            tbPensiones.Controls.Add(txtLicencia);
            tbPensiones.Controls.Add(lblLicencia);
            tbPensiones.Location = new System.Drawing.Point(4, 26);
            tbPensiones.Name = "tbPensiones";
            tbPensiones.Padding = new System.Windows.Forms.Padding(3);
            tbPensiones.Size = new System.Drawing.Size(550, 472);
            tbPensiones.TabIndex = 6;
            tbPensiones.Text = "Pensiones";
            tbPensiones.UseVisualStyleBackColor = true;
            // 
            // rbServidorWeb
            // 
            rbServidorWeb.AutoSize = true;
            rbServidorWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            rbServidorWeb.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbServidorWeb.Location = new System.Drawing.Point(74, 65);
            rbServidorWeb.Name = "rbServidorWeb";
            rbServidorWeb.Size = new System.Drawing.Size(109, 21);
            rbServidorWeb.TabIndex = 9;
            rbServidorWeb.TabStop = true;
            rbServidorWeb.Text = "Servidor Web";
            rbServidorWeb.UseVisualStyleBackColor = true;
            rbServidorWeb.Visible = false;
            rbServidorWeb.CheckedChanged += new System.EventHandler(rbServidorWeb_CheckedChanged);
            // 
            // lblPensionesPregunta
            // 
            lblPensionesPregunta.AutoSize = true;
            lblPensionesPregunta.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPensionesPregunta.Location = new System.Drawing.Point(63, 37);
            lblPensionesPregunta.Name = "lblPensionesPregunta";
            lblPensionesPregunta.Size = new System.Drawing.Size(349, 17);
            lblPensionesPregunta.TabIndex = 8;
            lblPensionesPregunta.Text = "¿Dónde se encuentra la base de datos de las pensiones?";
            lblPensionesPregunta.Visible = false;
            // 
            // rbServidor
            // 
            rbServidor.AutoSize = true;
            rbServidor.Cursor = System.Windows.Forms.Cursors.Hand;
            rbServidor.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbServidor.Location = new System.Drawing.Point(193, 65);
            rbServidor.Name = "rbServidor";
            rbServidor.Size = new System.Drawing.Size(77, 21);
            rbServidor.TabIndex = 7;
            rbServidor.TabStop = true;
            rbServidor.Text = "Servidor";
            rbServidor.UseVisualStyleBackColor = true;
            rbServidor.Visible = false;
            rbServidor.Click += new System.EventHandler(rbServidor_Click);
            // 
            // rbLocal
            // 
            rbLocal.AutoSize = true;
            rbLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            rbLocal.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbLocal.Location = new System.Drawing.Point(9, 65);
            rbLocal.Name = "rbLocal";
            rbLocal.Size = new System.Drawing.Size(56, 21);
            rbLocal.TabIndex = 6;
            rbLocal.TabStop = true;
            rbLocal.Text = "Local";
            rbLocal.UseVisualStyleBackColor = true;
            rbLocal.Visible = false;
            rbLocal.Click += new System.EventHandler(rbLocal_Click);
            // 
            // lblLicenciaValida
            // 
            lblLicenciaValida.AutoSize = true;
            lblLicenciaValida.Font = new System.Drawing.Font("Segoe UI", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLicenciaValida.ForeColor = System.Drawing.Color.Green;
            lblLicenciaValida.Location = new System.Drawing.Point(217, 13);
            lblLicenciaValida.Name = "lblLicenciaValida";
            lblLicenciaValida.Size = new System.Drawing.Size(109, 20);
            lblLicenciaValida.TabIndex = 5;
            lblLicenciaValida.Text = "Licencia válida";
            lblLicenciaValida.Visible = false;
            // 
            // tbcConfigurarPensiones
            // 
            tbcConfigurarPensiones.Controls.Add(tpLocal);
            tbcConfigurarPensiones.Controls.Add(tpServidor);
            tbcConfigurarPensiones.Location = new System.Drawing.Point(6, 92);
            tbcConfigurarPensiones.Name = "tbcConfigurarPensiones";
            tbcConfigurarPensiones.SelectedIndex = 0;
            tbcConfigurarPensiones.Size = new System.Drawing.Size(538, 365);
            tbcConfigurarPensiones.TabIndex = 4;
            // 
            // tpLocal
            // 
            tpLocal.Controls.Add(lblCantPensiones);
            tpLocal.Controls.Add(btnCargarBDJson);
            tpLocal.Controls.Add(btnExportar);
            tpLocal.Controls.Add(pbDocument);
            tpLocal.Location = new System.Drawing.Point(4, 26);
            tpLocal.Name = "tpLocal";
            tpLocal.Padding = new System.Windows.Forms.Padding(3);
            tpLocal.Size = new System.Drawing.Size(530, 335);
            tpLocal.TabIndex = 0;
            tpLocal.Text = "Local";
            tpLocal.UseVisualStyleBackColor = true;
            // 
            // lblCantPensiones
            // 
            lblCantPensiones.AutoSize = true;
            lblCantPensiones.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblCantPensiones.Location = new System.Drawing.Point(180, 7);
            lblCantPensiones.Name = "lblCantPensiones";
            lblCantPensiones.Size = new System.Drawing.Size(160, 17);
            lblCantPensiones.TabIndex = 2;
            lblCantPensiones.Text = "Cantidad de pensiones: 0";
            // 
            // btnCargarBDJson
            // 
            btnCargarBDJson.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCargarBDJson.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCargarBDJson.Location = new System.Drawing.Point(98, 76);
            btnCargarBDJson.Name = "btnCargarBDJson";
            btnCargarBDJson.Size = new System.Drawing.Size(75, 30);
            btnCargarBDJson.TabIndex = 1;
            btnCargarBDJson.Text = "Cargar";
            btnCargarBDJson.UseVisualStyleBackColor = true;
            btnCargarBDJson.Click += new System.EventHandler(btnCargarBDJson_Click);
            // 
            // btnExportar
            // 
            btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            btnExportar.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnExportar.Location = new System.Drawing.Point(6, 76);
            btnExportar.Name = "btnExportar";
            btnExportar.Size = new System.Drawing.Size(75, 30);
            btnExportar.TabIndex = 1;
            btnExportar.Text = "Exportar";
            btnExportar.UseVisualStyleBackColor = true;
            btnExportar.Click += new System.EventHandler(btnExportar_Click);
            // 
            // pbDocument
            // 
            pbDocument.InitialImage = BoleteraPrirenix.Properties.Resources.update;
            pbDocument.Location = new System.Drawing.Point(6, 6);
            pbDocument.Name = "pbDocument";
            pbDocument.Size = new System.Drawing.Size(167, 64);
            pbDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pbDocument.TabIndex = 0;
            pbDocument.TabStop = false;
            // 
            // tpServidor
            // 
            tpServidor.Controls.Add(gbValidarEspacios);
            tpServidor.Controls.Add(chkValidarEspacios);
            tpServidor.Controls.Add(btnBoletoVirtual);
            tpServidor.Controls.Add(txtBoletoVirtual);
            tpServidor.Controls.Add(btnExportarServidor);
            tpServidor.Controls.Add(btnSubirServidor);
            tpServidor.Controls.Add(chbValidarVehiculoAdentro);
            tpServidor.Controls.Add(btnProbarConexion);
            tpServidor.Controls.Add(txtContrasena);
            tpServidor.Controls.Add(lblContrasena);
            tpServidor.Controls.Add(txtUsuario);
            tpServidor.Controls.Add(lblUsuario);
            tpServidor.Controls.Add(txtPuertoServidor);
            tpServidor.Controls.Add(lblPuertoServidor);
            tpServidor.Controls.Add(txtIpServidor);
            tpServidor.Controls.Add(lblIpServidor);
            tpServidor.Location = new System.Drawing.Point(4, 26);
            tpServidor.Name = "tpServidor";
            tpServidor.Padding = new System.Windows.Forms.Padding(3);
            tpServidor.Size = new System.Drawing.Size(530, 335);
            tpServidor.TabIndex = 1;
            tpServidor.Text = "Servidor";
            tpServidor.UseVisualStyleBackColor = true;
            // 
            // gbValidarEspacios
            // 
            gbValidarEspacios.Controls.Add(lblEspaciosDisponibles);
            gbValidarEspacios.Controls.Add(lblTotalEspacios);
            gbValidarEspacios.Location = new System.Drawing.Point(10, 256);
            gbValidarEspacios.Name = "gbValidarEspacios";
            gbValidarEspacios.Size = new System.Drawing.Size(514, 76);
            gbValidarEspacios.TabIndex = 17;
            gbValidarEspacios.TabStop = false;
            gbValidarEspacios.Text = "Espacios";
            gbValidarEspacios.Visible = false;
            // 
            // lblEspaciosDisponibles
            // 
            lblEspaciosDisponibles.AutoSize = true;
            lblEspaciosDisponibles.Location = new System.Drawing.Point(64, 56);
            lblEspaciosDisponibles.Name = "lblEspaciosDisponibles";
            lblEspaciosDisponibles.Size = new System.Drawing.Size(90, 17);
            lblEspaciosDisponibles.TabIndex = 16;
            lblEspaciosDisponibles.Text = "Disponibles: 0";
            // 
            // lblTotalEspacios
            // 
            lblTotalEspacios.AutoSize = true;
            lblTotalEspacios.Location = new System.Drawing.Point(64, 21);
            lblTotalEspacios.Name = "lblTotalEspacios";
            lblTotalEspacios.Size = new System.Drawing.Size(50, 17);
            lblTotalEspacios.TabIndex = 16;
            lblTotalEspacios.Text = "Total: 0";
            // 
            // chkValidarEspacios
            // 
            chkValidarEspacios.AutoSize = true;
            chkValidarEspacios.Cursor = System.Windows.Forms.Cursors.Hand;
            chkValidarEspacios.Location = new System.Drawing.Point(10, 225);
            chkValidarEspacios.Name = "chkValidarEspacios";
            chkValidarEspacios.Size = new System.Drawing.Size(122, 21);
            chkValidarEspacios.TabIndex = 14;
            chkValidarEspacios.Text = "Validar espacios";
            chkValidarEspacios.UseVisualStyleBackColor = true;
            chkValidarEspacios.Visible = false;
            chkValidarEspacios.CheckedChanged += new System.EventHandler(chkValidarEspacios_CheckedChanged);
            // 
            // btnBoletoVirtual
            // 
            btnBoletoVirtual.Cursor = System.Windows.Forms.Cursors.Hand;
            btnBoletoVirtual.Location = new System.Drawing.Point(242, 195);
            btnBoletoVirtual.Name = "btnBoletoVirtual";
            btnBoletoVirtual.Size = new System.Drawing.Size(122, 29);
            btnBoletoVirtual.TabIndex = 13;
            btnBoletoVirtual.Text = "Boleto Virtual";
            btnBoletoVirtual.UseVisualStyleBackColor = true;
            btnBoletoVirtual.Visible = false;
            btnBoletoVirtual.Click += new System.EventHandler(btnBoletoVirtual_Click);
            // 
            // txtBoletoVirtual
            // 
            txtBoletoVirtual.Location = new System.Drawing.Point(10, 164);
            txtBoletoVirtual.Name = "txtBoletoVirtual";
            txtBoletoVirtual.ReadOnly = true;
            txtBoletoVirtual.Size = new System.Drawing.Size(354, 25);
            txtBoletoVirtual.TabIndex = 12;
            txtBoletoVirtual.Visible = false;
            // 
            // btnExportarServidor
            // 
            btnExportarServidor.Cursor = System.Windows.Forms.Cursors.Hand;
            btnExportarServidor.Location = new System.Drawing.Point(103, 104);
            btnExportarServidor.Name = "btnExportarServidor";
            btnExportarServidor.Size = new System.Drawing.Size(75, 27);
            btnExportarServidor.TabIndex = 11;
            btnExportarServidor.Text = "Exportar";
            btnExportarServidor.UseVisualStyleBackColor = true;
            btnExportarServidor.Click += new System.EventHandler(btnExportarServidor_Click);
            // 
            // btnSubirServidor
            // 
            btnSubirServidor.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSubirServidor.Location = new System.Drawing.Point(196, 104);
            btnSubirServidor.Name = "btnSubirServidor";
            btnSubirServidor.Size = new System.Drawing.Size(75, 27);
            btnSubirServidor.TabIndex = 10;
            btnSubirServidor.Text = "Subir";
            btnSubirServidor.UseVisualStyleBackColor = true;
            btnSubirServidor.Click += new System.EventHandler(btnSubirServidor_Click);
            // 
            // chbValidarVehiculoAdentro
            // 
            chbValidarVehiculoAdentro.AutoSize = true;
            chbValidarVehiculoAdentro.Cursor = System.Windows.Forms.Cursors.Hand;
            chbValidarVehiculoAdentro.Location = new System.Drawing.Point(10, 137);
            chbValidarVehiculoAdentro.Name = "chbValidarVehiculoAdentro";
            chbValidarVehiculoAdentro.Size = new System.Drawing.Size(226, 21);
            chbValidarVehiculoAdentro.TabIndex = 9;
            chbValidarVehiculoAdentro.Text = "Validar si el vehículo esta adentro.";
            chbValidarVehiculoAdentro.UseVisualStyleBackColor = true;
            chbValidarVehiculoAdentro.Click += new System.EventHandler(chbValidarVehiculoAdentro_Click);
            // 
            // btnProbarConexion
            // 
            btnProbarConexion.Cursor = System.Windows.Forms.Cursors.Hand;
            btnProbarConexion.Location = new System.Drawing.Point(289, 104);
            btnProbarConexion.Name = "btnProbarConexion";
            btnProbarConexion.Size = new System.Drawing.Size(75, 27);
            btnProbarConexion.TabIndex = 8;
            btnProbarConexion.Text = "Conexión";
            btnProbarConexion.UseVisualStyleBackColor = true;
            btnProbarConexion.Click += new System.EventHandler(btnProbarConexion_Click);
            // 
            // txtContrasena
            // 
            txtContrasena.Location = new System.Drawing.Point(196, 73);
            txtContrasena.Name = "txtContrasena";
            txtContrasena.Size = new System.Drawing.Size(168, 25);
            txtContrasena.TabIndex = 7;
            txtContrasena.UseSystemPasswordChar = true;
            txtContrasena.Leave += new System.EventHandler(txtContrasena_Leave);
            // 
            // lblContrasena
            // 
            lblContrasena.AutoSize = true;
            lblContrasena.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblContrasena.Location = new System.Drawing.Point(193, 52);
            lblContrasena.Name = "lblContrasena";
            lblContrasena.Size = new System.Drawing.Size(81, 17);
            lblContrasena.TabIndex = 6;
            lblContrasena.Text = "Contraseña:";
            // 
            // txtUsuario
            // 
            txtUsuario.Location = new System.Drawing.Point(10, 73);
            txtUsuario.Name = "txtUsuario";
            txtUsuario.Size = new System.Drawing.Size(168, 25);
            txtUsuario.TabIndex = 5;
            txtUsuario.Leave += new System.EventHandler(txtUsuario_Leave);
            // 
            // lblUsuario
            // 
            lblUsuario.AutoSize = true;
            lblUsuario.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUsuario.Location = new System.Drawing.Point(7, 52);
            lblUsuario.Name = "lblUsuario";
            lblUsuario.Size = new System.Drawing.Size(59, 17);
            lblUsuario.TabIndex = 4;
            lblUsuario.Text = "Usuario:";
            // 
            // txtPuertoServidor
            // 
            txtPuertoServidor.Location = new System.Drawing.Point(196, 24);
            txtPuertoServidor.Name = "txtPuertoServidor";
            txtPuertoServidor.Size = new System.Drawing.Size(100, 25);
            txtPuertoServidor.TabIndex = 3;
            txtPuertoServidor.Leave += new System.EventHandler(txtPuertoServidor_Leave);
            // 
            // lblPuertoServidor
            // 
            lblPuertoServidor.AutoSize = true;
            lblPuertoServidor.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPuertoServidor.Location = new System.Drawing.Point(193, 3);
            lblPuertoServidor.Name = "lblPuertoServidor";
            lblPuertoServidor.Size = new System.Drawing.Size(53, 17);
            lblPuertoServidor.TabIndex = 2;
            lblPuertoServidor.Text = "Puerto:";
            // 
            // txtIpServidor
            // 
            txtIpServidor.Location = new System.Drawing.Point(10, 24);
            txtIpServidor.Name = "txtIpServidor";
            txtIpServidor.Size = new System.Drawing.Size(168, 25);
            txtIpServidor.TabIndex = 1;
            txtIpServidor.Leave += new System.EventHandler(txtIpServidor_Leave);
            // 
            // lblIpServidor
            // 
            lblIpServidor.AutoSize = true;
            lblIpServidor.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblIpServidor.Location = new System.Drawing.Point(7, 3);
            lblIpServidor.Name = "lblIpServidor";
            lblIpServidor.Size = new System.Drawing.Size(103, 17);
            lblIpServidor.TabIndex = 0;
            lblIpServidor.Text = "IP del servidor:";
            // 
            // btnValidarLicencia
            // 
            btnValidarLicencia.Cursor = System.Windows.Forms.Cursors.Hand;
            btnValidarLicencia.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnValidarLicencia.Location = new System.Drawing.Point(469, 32);
            btnValidarLicencia.Name = "btnValidarLicencia";
            btnValidarLicencia.Size = new System.Drawing.Size(75, 25);
            btnValidarLicencia.TabIndex = 3;
            btnValidarLicencia.Text = "Validar";
            btnValidarLicencia.UseVisualStyleBackColor = true;
            btnValidarLicencia.Click += new System.EventHandler(btnValidarLicencia_Click);
            // 
            // txtLicencia
            // 
            txtLicencia.Location = new System.Drawing.Point(6, 33);
            txtLicencia.Name = "txtLicencia";
            txtLicencia.Size = new System.Drawing.Size(457, 25);
            txtLicencia.TabIndex = 2;
            txtLicencia.KeyDown += new System.Windows.Forms.KeyEventHandler(txtLicencia_KeyDown);
            // 
            // lblLicencia
            // 
            lblLicencia.AutoSize = true;
            lblLicencia.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblLicencia.Location = new System.Drawing.Point(6, 13);
            lblLicencia.Name = "lblLicencia";
            lblLicencia.Size = new System.Drawing.Size(57, 17);
            lblLicencia.TabIndex = 1;
            lblLicencia.Text = "Licencia";
            // 
            // tbpContact
            // 
            tbpContact.Controls.Add(lblVersion);
            tbpContact.Controls.Add(lblContacto);
            tbpContact.Controls.Add(pictureBox1);
            tbpContact.Location = new System.Drawing.Point(4, 26);
            tbpContact.Name = "tbpContact";
            tbpContact.Padding = new System.Windows.Forms.Padding(3);
            tbpContact.Size = new System.Drawing.Size(550, 472);
            tbpContact.TabIndex = 3;
            tbpContact.Text = "Contacto";
            tbpContact.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            lblVersion.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblVersion.Location = new System.Drawing.Point(3, 452);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(52, 17);
            lblVersion.TabIndex = 2;
            lblVersion.Text = "Version";
            lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContacto
            // 
            lblContacto.AutoSize = true;
            lblContacto.Font = new System.Drawing.Font("Segoe UI Semibold", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblContacto.Location = new System.Drawing.Point(101, 152);
            lblContacto.Name = "lblContacto";
            lblContacto.Size = new System.Drawing.Size(363, 210);
            lblContacto.TabIndex = 1;
            lblContacto.Text = resources.GetString("lblContacto.Text");
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(165, 86);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(216, 50);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // ofdCargarLogo
            // 
            ofdCargarLogo.FileName = "openFileDialog1";
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "ofdJsonSearch";
            // 
            // timerEspacios
            // 
            timerEspacios.Tick += new System.EventHandler(timerEspacios_Tick);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 509);
            this.Controls.Add(tbcBoletera);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Boletera Prirenix";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmPrincipal_FormClosing);
            this.Load += new System.EventHandler(frmPrincipal_Load);
            this.Shown += new System.EventHandler(frmPrincipal_Shown);
            tpConfigurarPLC.ResumeLayout(false);
            tpConfigurarPLC.PerformLayout();
            gbProbarRelevadores.ResumeLayout(false);
            gbProbarRelevadores.PerformLayout();
            gbConfigurarPLC2.ResumeLayout(false);
            gbConfigurarPLC2.PerformLayout();
            gbBoletera.ResumeLayout(false);
            gbGeneral.ResumeLayout(false);
            gbGeneral.PerformLayout();
            gbTicketCode.ResumeLayout(false);
            gbTicketCode.PerformLayout();
            tbpBoleto.ResumeLayout(false);
            tbpBoleto.PerformLayout();
            tpInicio.ResumeLayout(false);
            tpInicio.PerformLayout();
            gbPensiones.ResumeLayout(false);
            gbPensiones.PerformLayout();
            gbConfigurationPrinter.ResumeLayout(false);
            gbConfigurationPrinter.PerformLayout();
            gbConfiguracionPLC.ResumeLayout(false);
            gbConfiguracionPLC.PerformLayout();
            tbcBoletera.ResumeLayout(false);
            tpConfigurarImpresora.ResumeLayout(false);
            gbImpresoraUSB.ResumeLayout(false);
            gbImpresoraUSB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbLogo).EndInit();
            gbConexionImpresora.ResumeLayout(false);
            gbConexionImpresora.PerformLayout();
            gbConfigurarImpresora2.ResumeLayout(false);
            gbConfigurarImpresora2.PerformLayout();
            tbPensiones.ResumeLayout(false);
            tbPensiones.PerformLayout();
            tbcConfigurarPensiones.ResumeLayout(false);
            tpLocal.ResumeLayout(false);
            tpLocal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pbDocument).EndInit();
            tpServidor.ResumeLayout(false);
            tpServidor.PerformLayout();
            gbValidarEspacios.ResumeLayout(false);
            gbValidarEspacios.PerformLayout();
            tbpContact.ResumeLayout(false);
            tbpContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
