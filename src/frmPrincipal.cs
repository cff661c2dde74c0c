/*
 * Main settings and launch form for a ticket dispenser that talks to a PLC and a COM or USB ticket
 * printer. On load it reads one configuration record and copies its values into controls spread
 * over several tabs, some of which are paired twins of each other. Changes go back to storage
 * through actualizarConfiguracion when a control loses focus or is clicked. The connect buttons
 * open serial ports and set the connection flags, and the start paths then pass those ports or a
 * USB Boletera to MonitorPLC. The form shares the ports, the flags, monPLC and conf across its
 * handlers, and closing it stops the monitor thread before the open ports are closed.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using BoleteraPrirenix.ConnectionCOM;
using BoleteraPrirenix.DBSQLite.TBConfiguracion;
using BoleteraPrirenix.DBSQLite.TBPensiones;
using BoleteraPrirenix.PLC;
using BoleteraPrirenix.Printer;
using System.Linq;
using BoleteraPrirenix.DBSQLite.TBLicencias;
using BoleteraPrirenix.DBMySQL;
using File = System.IO.File;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Diagnostics;
using BoleteraPrirenix.DBJson;
using System.Collections.Concurrent;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace BoleteraPrirenix
{
    public partial class frmPrincipal : Form
    {
        //VARIABLES
        private string version = "Versión: 3.7.0 - Compilación: 20241223";
        /// <summary>
        /// Monitoring thread; closing the form aborts it only when it is not null.
        /// </summary>
        private Thread thrPLC;
        /// <summary>
        /// Single MonitorPLC instance shared by the virtual start, the command console and the test
        /// print's code generation.
        /// </summary>
        private MonitorPLC plc = new MonitorPLC();
        private Connection comPort = new Connection();
        private KP532 printer = new KP532();
        private Boletera bol = new Boletera();
        private PrinterUsb printUsb = new PrinterUsb();
        /// <summary>
        /// Serial port to the PLC; it is passed to MonitorPLC and closed on form closing only when
        /// connectionMadePLC is true.
        /// </summary>
        private SerialPort portPLC;
        /// <summary>
        /// Serial port to a COM printer; it stays unused when the USB printer type is selected.
        /// </summary>
        private SerialPort portPrinter;
        private TBConfiguracion conf = new TBConfiguracion();
        private MethodConfiguracion mConf = new MethodConfiguracion();
        private MethodPensiones mPen = new MethodPensiones();
        private MethodLicencias mLic = new MethodLicencias();
        private MethodPensionesServidor mPSer = new MethodPensionesServidor();
        private ModelEspacios mEspacios = new ModelEspacios(); //OBJETO USADO PARA ALMACENAR LOS ESPACIOS DISPONIBLES
        private RequestEspacios rEspacios = new RequestEspacios();      //OBJETO USADO PARA REALIZAR LA PETICION MEDINATE INTERNET DE LOS ESPACIOS 
        private System.Windows.Forms.Timer timerMostrarEspacios = new System.Windows.Forms.Timer();   //TIMER USADO PARA MOSTRAR EL ESPACIO

        //PATH para imagen
        string pathImg = "None";
        //========================================
        //VARIABLES USADAS PARA LA CONFIGURACION
        bool connectionMadePLC = false;
        /// <summary>
        /// Tells whether the printer serial port was connected; the virtual start and form closing
        /// check it before using portPrinter.
        /// </summary>
        bool connectionMadePrinter = false;
        /// <summary>
        /// While true, the virtual print button's handler skips all of its work.
        /// </summary>
        private bool monPLC;

        //CONTROLES
        private IContainer components;
        private TabPage tpConfigurarPLC;
        private TabPage gbBoletera;
        private GroupBox gbGeneral;
        private Label lblSegundos;
        private Label lblTiempoImprimir;
        private TextBox txtTiempoImprimir;
        private Label lblHasta;
        private Label lblDesde;
        private DateTimePicker dtpHasta;
        private Button btnExport;
        private Button btnPrintReport;
        private Label lblResetRecords;
        private Button btnReset;
        private Label lblSerie;
        private ComboBox cbmSerie;
        private GroupBox gbTicketCode;
        private RadioButton rbQRCode;
        private RadioButton rbBarcode;
        private TabPage tbpBoleto;
        private Label lblBoletoLeyenda2;
        private Label lblBoletoDireccion;
        private Label lblBoletoNombre;
        private TextBox txtBoletoLeyenda;
        private TextBox txtBoletoDireccion;
        private TextBox txtBoletoNombre;
        private TabPage tpInicio;
        private Button btnIniciar;
        private GroupBox gbConfigurationPrinter;
        private Button btnConnectPrinter;
        private Label label1;
        private Label lblConnectionPrinter;
        private Label label3;
        private ComboBox cmbBaudratePrinter;
        private ComboBox cmbPortCOMPrinter;
        private GroupBox gbConfiguracionPLC;
        private Button btnConectarPLC;
        private Label lblBaudratePLC;
        private Label lblConnectionStatusPLC;
        private Label lblPuertoPLC;
        private ComboBox cmbBaudratePLC;
        private ComboBox cmbPuertoCOMPLC;
        private TabControl tbcBoletera;
        private TabPage tpConfigurarImpresora;
        private TabPage tbpContact;
        private Label lblVersion;
        private Label lblContacto;
        private PictureBox pictureBox1;
        private GroupBox gbConfigurarPLC2;
        private Button btnConectarPLC2;
        private Label lblBaudratePLC2;
        private Label lblEstadoPLC2;
        private Label lblPuertoCOMPLC2;
        private ComboBox cbBaudratePLC2;
        private ComboBox cbPuertoCOMPLC2;
        private GroupBox gbConfigurarImpresora2;
        private Button btnConectarImpresora2;
        private Label lblBaudrateImpresora2;
        private Label lblEstadoImpresora2;
        private Label lblPuertoCOMImpresora2;
        private ComboBox cbBaudrateImpresora2;
        private ComboBox cbPuertoImpresora2;
        private GroupBox gbProbarRelevadores;
        private RadioButton rbRelevador2;
        private RadioButton rbRelevador1;
        private Button btnProbarRelevador;
        private TextBox txtComando;
        private Button btnEnviar;
        private Button btnLimpiar;
        private TextBox txtRespuesta;
        private GroupBox gbConexionImpresora;
        private RadioButton rbImpresoraUSB;
        private RadioButton rbImpresoraCOM;
        private CheckBox chkbStatusPaper;
        private CheckBox chkbTakeTicketMonitor;
        private Button btnProbarImpresora;
        private GroupBox gbImpresoraUSB;
        private Label lblImpresoraUSB;
        private Label lblTamCodigo;
        private Label lblTamLetra;
        private Label lblTamImpresora;
        private ComboBox cbImpresoras;
        private Button btnVistaPrevia;
        private Button btnProbar;
        private CheckBox chkbIniciarAutomaticamente;
        private Button btnCargarImagen;
        private PictureBox pbLogo;
        private Label lblLogo;
        private Button btnEliminarImagen;
        private Label lblX;
        private Label lblTamImagen;
        private TextBox txtTamPapel;
        private TextBox txtTamFuente;
        private TextBox txtTamCodigo;
        private OpenFileDialog ofdCargarLogo;
        private TextBox txtAnchoImagen;
        private TextBox txtAltoImagen;
        private CheckBox chkbActivarSonido;
        private Button btnProbarSonido;
        private DateTimePicker dtpDesde;
        private RadioButton rbNoUsarCodigo;
        private TabPage tbPensiones;
        private Button btnValidarLicencia;
        private TextBox txtLicencia;
        private Label lblLicencia;
        private Button btnCargarBDJson;
        private PictureBox pbDocument;
        private Button btnExportar;
        private TabControl tbcConfigurarPensiones;
        private TabPage tpLocal;
        private TabPage tpServidor;
        private GroupBox gbPensiones;
        private Button btnValidarPension;
        private TextBox txtPension;
        private Label lblLicenciaValida;
        private OpenFileDialog openFileDialog1;
        private Label lblCantPensiones;
        private TextBox txtContrasena;
        private Label lblContrasena;
        private TextBox txtUsuario;
        private Label lblUsuario;
        private TextBox txtPuertoServidor;
        private Label lblPuertoServidor;
        private TextBox txtIpServidor;
        private Label lblIpServidor;
        private Button btnProbarConexion;
        private RadioButton rbServidor;
        private RadioButton rbLocal;
        private Label lblPensionesPregunta;
        private CheckBox chbValidarVehiculoAdentro;
        private Button btnExportarServidor;
        private Button btnSubirServidor;
        private RadioButton rbServidorWeb;
        private Label lblAnchoPapel;
        private TextBox txtAnchoPapel;
        private Label lblPulsos;
        private Button btnReiniciar;
        private CheckBox chbUsarServidorWeb;
        private Button btnBoletoVirtual;
        private TextBox txtBoletoVirtual;
        private CheckBox chbRegMovPensiones;
        private Label lblSegImprimir;
        private Label lblTiempoSubirBarrera;
        private TextBox txtEspera;
        private CheckBox chkValidarEspacios;
        private GroupBox gbValidarEspacios;
        private Label lblEspaciosDisponibles;
        private Label lblTotalEspacios;
        private Label lblEspacionPrincipal;
        private System.Windows.Forms.Timer timerEspacios;
        private CheckBox chbImprimirBoletoDosVeces;
        private CheckBox chbMostrarBotonVirtual;
        private CheckBox chbMostrarNumeroCodigo;
        private Button btnImprimirVirtual;

        /// <summary>
        /// The controls and event wiring come from the designer-generated InitializeComponent in
        /// the other part of this partial class.
        /// </summary>
        public frmPrincipal()
        {
            InitializeComponent();
        }
        //================================================
        //=================Metodos FromMian===============
        //Evento Load del formulario
        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            // All loading runs in one try block, so the first exception skips every remaining
            // step, such as the pid check or the pension panel, and only shows its message.
            try
            {
                lblVersion.Text = version;
                // The configuration is read first because every later step copies a field from
                // conf.
                conf = mConf.obtConfiguracion();
                // Each port combo gets the list of serial ports before the saved port name is
                // written into its Text.
                fillComboBoxPorts(cmbPuertoCOMPLC);
                fillComboBoxPorts(cmbPortCOMPrinter);
                fillComboBoxPorts(cbPuertoCOMPLC2);
                fillComboBoxPorts(cbPuertoImpresora2);
                // The PLC settings appear on two tabs, so each saved value is written into both
                // the main combo and its twin.
                cmbPuertoCOMPLC.Text = conf.conexionPlcPuerto;   //Puerto COM
                cbPuertoCOMPLC2.Text = conf.conexionPlcPuerto;

                cmbBaudratePLC.Text = conf.conexionPlcBaudrate;  //Baudrate
                cbBaudratePLC2.Text = conf.conexionPlcBaudrate;
                //CARGAR CAMPOS CONFIGURACIÓN IMPRESORA 
                cmbPortCOMPrinter.Text = conf.conexionImpresoraPuerto;
                // The printer port and baud rate are mirrored the same way into the second printer
                // group.
                cbPuertoImpresora2.Text = conf.conexionImpresoraPuerto;

                cmbBaudratePrinter.Text = conf.conexionImpresoraBaudrate;
                cbBaudrateImpresora2.Text = conf.conexionImpresoraBaudrate;
                //funcion para cargar las impresoras
                impresoras(cbImpresoras);
                // This picks the first installed printer, if there is one, before the saved name
                // is applied, so the box starts with a value.
                if (cbImpresoras.Items.Count > 0)
                {
                    cbImpresoras.SelectedIndex = 0;
                }
                // The saved printer name is then written over the first-item default.
                cbImpresoras.Text = conf.generalImpresoraNombre;
                txtTamPapel.Text = conf.generalTamPapel.ToString();
                txtAnchoPapel.Text = conf.generalAnchoPapel.ToString();
                txtTamFuente.Text = conf.generalTamFont.ToString();
                txtTamCodigo.Text = conf.generalTamCodigo.ToString();
                
                //================CARGAR DATOS IMAGEN
                pathImg = conf.generalRutaImagen.Replace('\\', '/');
                txtAnchoImagen.Text = conf.generalAnchoImagen.ToString();
                txtAltoImagen.Text = conf.generalAltoImagen.ToString();
                // A logo is loaded only when the path contains "logo.", so the default "None"
                // leaves the picture empty. A missing file makes Image.FromFile throw, which ends
                // loading through the catch.
                if (pathImg.Contains("logo."))
                {
                    pbLogo.Image = Image.FromFile(pathImg);
                }
                txtBoletoNombre.Text = conf.boletoNombre;
                txtBoletoDireccion.Text = conf.boletoDireccion;
                txtBoletoLeyenda.Text = conf.boletoLeyenda;
                // A value other than "qr", "barcode" or "no codigo" checks none of the three code
                // buttons here.
                if (conf.generalCodigo == "qr")
                {
                    rbQRCode.Checked = true;
                }
                else if (conf.generalCodigo == "barcode")
                {
                    rbBarcode.Checked = true;
                }
                else if(conf.generalCodigo == "no codigo")
                {
                    rbNoUsarCodigo.Checked = true;
                }
                cbmSerie.Text = conf.generalSerie;

                chkbTakeTicketMonitor.Checked = conf.generalMonitorearTomaBoleto;  //Activar o desactivar monitoreo prensado del boton imprimir
                chkbStatusPaper.Checked = conf.generalMonitorearEstadoPapel;   //Activar o desactivar monitoreo estado de papel
                txtTiempoImprimir.Text = conf.generalTiempoBoleto.ToString();   //Configuracion del tiempo de imprimir

                // Any relay value other than the two known labels falls back to Relevador 1.
                if (conf.generalRelevador == "Relevador 1")
                {
                    rbRelevador1.Checked = true;
                }
                else if (conf.generalRelevador == "Relevador 2")
                {
                    rbRelevador2.Checked = true;
                }
                else
                {
                    rbRelevador1.Checked = true;
                }
                
                // Any printer type other than "COM" or "USB" falls back to COM.
                if (conf.generalTipoImpresora == "COM")
                {
                    rbImpresoraCOM.Checked = true;
                }
                else if (conf.generalTipoImpresora == "USB")
                {
                    rbImpresoraUSB.Checked = true;
                }
                else
                {
                    rbImpresoraCOM.Checked = true;
                }
                // The printer settings groups are shown or hidden to match the printer type that
                // was just chosen.
                if (rbImpresoraCOM.Checked == true)
                {
                    gbConfigurationPrinter.Visible = true;
                    gbConfigurarImpresora2.Visible = true;
                    gbImpresoraUSB.Visible = false;
                }
                else if (rbImpresoraUSB.Checked == true)
                {
                    gbConfigurationPrinter.Visible = false;
                    gbConfigurarImpresora2.Visible = false;
                    gbImpresoraUSB.Visible = true;
                }
                //VERIFICAR SI SE INICIA DE FORMA AUTOMATICA
                chkbIniciarAutomaticamente.Checked = conf.generalIniciarAutomaticamente;
                chkbActivarSonido.Checked = conf.generalActivarSonido;
                // The sound test button is enabled only when sound is active.
                if (chkbActivarSonido.Checked)
                {
                    btnProbarSonido.Enabled = true;
                }
                //VERIFICAR SI EN EL PROCESS.PID HAY UN ID DE UN PROCESO QUE EXISTE YA
                string pathFile = @"process.pid";
                if (File.Exists(pathFile))
                {
                    string strPID = File.ReadAllText(pathFile);
                    // The file's content is parsed as an integer; text that is not a number
                    // throws, and the outer catch then stops the rest of loading.
                    if (processExists(int.Parse(strPID)))
                    {

                        Process procToKill = Process.GetProcessById(int.Parse(strPID));

                        if (MessageBox.Show("La boletera se ha iniciado, para ajustar la boletera debe de detenerlo, ¿Desea finalizarlo?", "Información", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Yes kills the running process and removes its pid file so the form
                            // can go on loading.
                            procToKill.Kill();
                            File.Delete(pathFile);
                        }
                        else
                        {
                            // No requests closing the form, but the rest of this method still runs
                            // after Close returns.
                            this.Close();
                        }
                    }
                    else
                    {
                        // The process named in the file no longer exists, so the leftover file is
                        // deleted.
                        File.Delete(pathFile);
                    }
                }
                //BLOQUEAR ALGUNOS ELEMENTOS
                bloquearAlgunosElementos();

                //LINEAS PARA VERIFICAR SI EXISTE UN ARCHIVO DE BASE DE DATOS, SINO, OCULTAR BOTON INICIAR Y MOSTRAR EL BOTON USAR BASE DE DATOS
                estadoModuloPension();
                // The pension count picks the icon: with 3 stored pensions the database image and
                // "Cantidad de pensiones: 3" are shown, and with 0 the update image is shown with
                // no count text.
                int cant = mPen.contPensiones();
                if (cant > 0)
                {
                    pbDocument.Image = Image.FromFile(@"images/database.png");
                    lblCantPensiones.Text = "Cantidad de pensiones: " + cant.ToString();
                }
                else
                {
                    pbDocument.Image = Image.FromFile(@"images/update.png");
                }
                txtIpServidor.Text = conf.servidorIpServidor;
                txtPuertoServidor.Text = conf.servidorPuerto;
                txtUsuario.Text = conf.servidorUsuario;
                txtContrasena.Text = conf.servidorContrasena;

                chbValidarVehiculoAdentro.Checked = conf.validarVehiculoAdentro;
                //RECUPERAR LOS VALORES DEL TIPO DE PENSIÓNES CONFIGURADO (LOCAL o SERVIDOR)
                if (conf.generalTipoPension == "local")
                {
                    rbLocal.Checked = true;
                    tbcConfigurarPensiones.SelectedIndex = 0;
                }
                else if (conf.generalTipoPension == "servidor")
                {
                    rbServidor.Checked = true;
                    tpServidor.Select();
                    tbcConfigurarPensiones.SelectedIndex = 1;
                }
                else if (conf.generalTipoPension == "servidorweb")
                {
                    rbServidorWeb.Checked = true;
                    tpServidor.Select();
                    tbcConfigurarPensiones.SelectedIndex = 1;
                }
                chbUsarServidorWeb.Checked = conf.usarServidorWeb;
                chbRegMovPensiones.Checked = conf.regMovPensiones; //Cargar 

                txtEspera.Text = conf.tiempoSubirBarrera.ToString();    //Cargar el timepo de espera 3 segundos antes de imprimir (Funcion validar espacios)

                chbImprimirBoletoDosVeces.Checked = conf.imprimirBoletoDosVeces;    //Para imprimir un boleto por el monitoreo de tomar boleto (Hay una para la interfaz gráfica)

                // The space-validation option is only made visible, and only gets its saved value,
                // when the web server checkbox is on; otherwise it keeps its designer state.
                if (chbUsarServidorWeb.Checked == true)
                {
                    chkValidarEspacios.Checked = conf.validarEspacios;
                    chkValidarEspacios.Visible = true;      //HACER VISIBLE LA OPCION DE VALIDAR ESPACIOS
                    gbValidarEspacios.Visible = true;       //LABEL DONDE SE VE EL CONTEO DE LOS ESPACIOS
                    lblEspacionPrincipal.Visible = true;    //LEYENDA PARA VER QUE EN UN ESPACIO DISPONIBLES PARA NO VALIDAR
                }

                //MOSTRAR EL NUMERO O CODIGO DE BARRA EN EL BOLETO
                chbMostrarNumeroCodigo.Checked = conf.mostrarNumeroCodigo;

                // When the virtual print button is enabled, it takes the place of the normal start
                // button and btnIniciar is hidden.
                if (conf.mostrarBotonImprimirVirtual)
                {
                    chbMostrarBotonVirtual.Checked = true;
                    btnBoletoVirtual.Visible = true;
                    btnIniciar.Visible = false;
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void frmPrincipal_Shown(object sender, EventArgs e)
        {
            // Automatic start runs in Shown, which comes after Load, so all controls already hold
            // the loaded configuration.
            if (chkbIniciarAutomaticamente.Checked)
            {
                iniciarAutomaticamente();
            }
            // The focus goes to the pension field once the form is on screen.
            txtPension.Focus();
        }

        private void frmPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The monitor thread is stopped before the ports are closed, so it no longer works
                // with them when they shut.
                if (thrPLC != null)
                {
                    thrPLC.Abort();
                }
                // Each port is closed only if its flag says it was connected, which skips ports
                // that were never opened.
                if (connectionMadePLC)
                {
                    comPort.closePort(portPLC);
                }
                if (connectionMadePrinter)
                {
                    comPort.closePort(portPrinter);
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void tbcBoletera_Selected(object sender, TabControlEventArgs e)
        {
            // Coming back to the start tab puts the cursor in the pension field again.
            if (e.TabPage.Name == "tpInicio")
            {
                txtPension.Select();
            }
        }

        private void btnConectarPLC_Click(object sender, EventArgs e)
        {
            try
            {
                conectarPLC();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnImprimirVirtual_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while monPLC is true.
                if (!monPLC)
                { 
                    // The connect helpers run only for links that are not yet up, and the flags
                    // are read again afterwards, so the branch taken below depends on what those
                    // calls leave behind.
                    if (!connectionMadePLC)
                    {
                        conectarPLC();
                    }
                    // A serial printer port is connected only for the COM printer type; a USB
                    // printer prints through Windows and needs no port here.
                    if (!connectionMadePrinter && rbImpresoraCOM.Checked)
                    {
                        conectarImpresora();
                    }

                    // The serial printer path needs both links connected and the COM type
                    // selected.
                    if (connectionMadePLC && connectionMadePrinter && rbImpresoraCOM.Checked)
                    {
                        // The web server is used only when both the "servidorweb" radio and the
                        // web server checkbox are on; otherwise an empty address is sent.
                        bool usarServidorWeb = rbServidorWeb.Checked && chbUsarServidorWeb.Checked;
                        string ipServer = usarServidorWeb ? txtIpServidor.Text : "";
                        
                        // An empty address or legend is sent as the literal "no" instead of an
                        // empty string.
                        string direccion = "no";   //Variable para condicionar si la direccón se manda con datos o no
                        string leyenda = "no";  //Variable para condicionar si la leyenda se manda con datos o no
                        string serie = cbmSerie.Text;

                        if (txtBoletoDireccion.Text.Length > 0)
                        {
                            direccion = txtBoletoDireccion.Text;
                        }
                        if (txtBoletoLeyenda.Text.Length > 0)
                        {
                            leyenda = txtBoletoLeyenda.Text;
                        }
                        ///METODO PARA INICIAR EL MONITOREO DEL VIRTUAL
                        plc.initMonitorVirtual(portPLC, portPrinter, txtBoletoNombre.Text, direccion, leyenda, serie,
                            (rbQRCode.Checked == true) ? "qr" : (rbBarcode.Checked == true) ?  "barcode" : "no codigo", chkbTakeTicketMonitor.Checked, chkbStatusPaper.Checked, int.Parse(txtTiempoImprimir.Text), chkbActivarSonido.Checked, usarServidorWeb, ipServer, int.Parse(txtEspera.Text), chkValidarEspacios.Checked, chbImprimirBoletoDosVeces.Checked, chbMostrarNumeroCodigo.Checked);
                        // The available-space monitor starts only after the virtual monitor was
                        // started and only when space validation is checked.
                        if (chkValidarEspacios.Checked)
                        {
                            iniciarMonitorEspaciosDisponibles();
                        }
                    }
                    else if(connectionMadePLC && cbImpresoras.Text.Length > 0 && rbImpresoraUSB.Checked)
                    {
                        // A null from validarCamposImpresoraUSB(false) stops the USB start without
                        // any further message here.
                        Boletera boletera = validarCamposImpresoraUSB(false);
                        if(boletera != null)
                        {
                            ///METODO PARA INICIAR EL MONITOREO DEL VIRTUAL
                            plc.initMonitorVirtual(portPLC, boletera);
                            if (chkValidarEspacios.Checked)
                            {
                                iniciarMonitorEspaciosDisponibles();
                            }
                        }
                    }
                    else
                    {
                        // This is reached whenever neither branch matched, for example the COM
                        // type with no printer connection, or the USB type with no printer name.
                        showErrorMessage("El puerto de la impresora o del PLC no se ha iniciado");
                    }
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Each PLC and printer combo has a twin on the other tab; on leave its text is copied to
        /// the twin and saved under the matching configuration key.
        /// </summary>
        private void cmbPuertoCOMPLC_Leave(object sender, EventArgs e)
        {
            cbPuertoCOMPLC2.Text = cmbPuertoCOMPLC.Text;
            actualizarConfiguracion("conexionPlcPuerto", cmbPuertoCOMPLC.Text);
        }

        private void cmbBaudratePLC_Leave(object sender, EventArgs e)
        {
            cbBaudratePLC2.Text = cmbBaudratePLC.Text;
            // The baud rate is saved as the text typed in the combo, without checking that it is a
            // number.
            actualizarConfiguracion("conexionPlcBaudrate", cmbBaudratePLC.Text);
        }

        private void cmbPortCOMPrinter_Leave(object sender, EventArgs e)
        {
            cbPuertoImpresora2.Text = cmbPortCOMPrinter.Text;
            // Printer port changes are kept in step with the second printer group.
            actualizarConfiguracion("conexionImpresoraPuerto", cmbPortCOMPrinter.Text);
        }

        private void cmbBaudratePrinter_Leave(object sender, EventArgs e)
        {
            cbBaudrateImpresora2.Text = cmbBaudratePrinter.Text;
            actualizarConfiguracion("conexionImpresoraBaudrate", cmbBaudratePrinter.Text);
        }

        private void btnConnectPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                // Any error from the printer connection is shown as a message instead of ending
                // the click.
                conectarImpresora();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnIniciar_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting is left to iniciar; any exception it throws is only shown.
                iniciar();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }

        }

        private void btnConectarPLC2_Click(object sender, EventArgs e)
        {
            try
            {
                conectarPLC();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }
        private void cbPuertoCOMPLC2_Leave(object sender, EventArgs e)
        {
            // This is the reverse direction of the twin mirroring, from the second PLC group back
            // to the first.
            cmbPuertoCOMPLC.Text = cbPuertoCOMPLC2.Text;
            actualizarConfiguracion("conexionPlcPuerto", cbPuertoCOMPLC2.Text);
        }

        private void cbBaudratePLC2_Leave(object sender, EventArgs e)
        {
            cmbBaudratePLC.Text = cbBaudratePLC2.Text;
            actualizarConfiguracion("conexionPlcBaudrate", cbBaudratePLC2.Text);
        }

        private void btnProbarRelevador_Click(object sender, EventArgs e)
        {
            try
            {
                // Which relay is tested depends on what activarRelevadores reads; errors are only
                // shown.
                activarRelevadores();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private async void btnEnviar_Click(object sender, EventArgs e)
        {
            try
            {
                // The command is sent on the PLC port and the awaited reply is appended to the
                // log. The caret is then moved to the end so the box scrolls to the newest text.
                txtRespuesta.Text = txtRespuesta.Text + await plc.enviarComando(portPLC, txtComando.Text);
                txtComando.Text = "";
                txtRespuesta.SelectionStart = txtRespuesta.Text.Length;
                txtRespuesta.ScrollToCaret();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private async void txtComando_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Enter in the command box does the same as the send button.
                if (e.KeyCode == Keys.Return)
                {
                    txtRespuesta.Text = txtRespuesta.Text + await plc.enviarComando(portPLC, txtComando.Text);
                    txtComando.Text = "";
                    txtRespuesta.SelectionStart = txtRespuesta.Text.Length;
                    txtRespuesta.ScrollToCaret();
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing only empties the on-screen log; nothing is sent to the PLC.
                txtRespuesta.Text = "";
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void rbRelevador1_Click(object sender, EventArgs e)
        {
            // The saved relay labels match the strings that form loading compares against.
            actualizarConfiguracion("generalRelevador", "Relevador 1");
        }

        private void rbRelevador2_Click(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalRelevador", "Relevador 2");
        }

        /// <summary>
        /// Switching to USB hides both COM printer groups, moves the USB group to (6, 66) in front,
        /// and saves "USB" as the printer type.
        /// </summary>
        private void rbImpresoraUSB_CheckedChanged(object sender, EventArgs e)
        {
            gbConfigurationPrinter.Visible = false;
            gbConfigurarImpresora2.Visible = false;
            gbImpresoraUSB.Visible = true;
            gbImpresoraUSB.BringToFront();
            gbImpresoraUSB.Show();
            gbImpresoraUSB.Location = new System.Drawing.Point(6, 66);
            actualizarConfiguracion("generalTipoImpresora", "USB");
        }

        private void rbImpresoraCOM_CheckedChanged(object sender, EventArgs e)
        {
            gbConfigurationPrinter.Visible = true;
            gbConfigurarImpresora2.Visible = true;
            // The COM group takes the same (6, 66) position the USB group uses, so both appear in
            // one place.
            gbConfigurarImpresora2.Location = new System.Drawing.Point(6, 66);
            gbImpresoraUSB.Visible = false;
            actualizarConfiguracion("generalTipoImpresora", "COM");
        }
        
        private void cbPuertoImpresora2_Leave(object sender, EventArgs e)
        {
            // Printer port changes made in the second group are copied back to the first group and
            // saved.
            cmbPortCOMPrinter.Text = cbPuertoImpresora2.Text;
            actualizarConfiguracion("conexionImpresoraPuerto", cbPuertoImpresora2.Text);
        }

        private void cbBaudrateImpresora2_Leave(object sender, EventArgs e)
        {
            cmbBaudratePrinter.Text = cbBaudrateImpresora2.Text;
            actualizarConfiguracion("conexionImpresoraBaudrate", cbBaudrateImpresora2.Text);
        }

        private void chkbTakeTicketMonitor_Click(object sender, EventArgs e)
        {
            // Check boxes are saved as "1" or "0"; this one saves on Click, while the paper one
            // saves on CheckedChanged.
            actualizarConfiguracion("generalMonitorearTomaBoleto", (chkbTakeTicketMonitor.Checked) ? "1" : "0");
        }

        private void chkbStatusPaper_CheckedChanged(object sender, EventArgs e)
        {
            actualizarConfiguracion("generalMonitorearEstadoPapel", (chkbStatusPaper.Checked) ? "1" : "0");
        }

        private void btnConectarImpresora2_Click(object sender, EventArgs e)
        {
            try
            {
                // This button shares its connection logic with the first printer group's button.
                conectarImpresora();
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void btnProbarImpresora_Click(object sender, EventArgs e)
        {
            try
            {
                // The test ticket uses the same "no" placeholder for an empty address or legend as
                // the virtual start.
                string direccion = "no";   //Variable para condicionar si la direccón se manda con datos o no
                string leyenda = "no";  //Variable para condicionar si la leyenda se manda con datos o no
            
                if (txtBoletoDireccion.Text.Length > 0)
                {
                    direccion = txtBoletoDireccion.Text;
                }
                if (txtBoletoLeyenda.Text.Length > 0)
                {
                    leyenda = txtBoletoLeyenda.Text;
                }
                // A test print needs a printer port that exists and is open; both failures show
                // the same message.
                if(portPrinter != null)
                {
                    if (portPrinter.IsOpen)
                    {
                        DateTime actualDate = DateTime.Now;
                        // The test ticket uses the fixed values "A" and 1 instead of the selected
                        // series, and the current time. Its code comes from plc.getInfoCode with
                        // that same time.
                        printer.imprimirBoleto(portPrinter, txtBoletoNombre.Text, direccion, leyenda, "A", 1, (rbQRCode.Checked == true) ? "qr" : (rbBarcode.Checked == true) ? "barcode" : "no codigo", actualDate, plc.getInfoCode(actualDate, 1, "00"), "BOTON", chbMostrarNumeroCodigo.Checked);
                    }
                    else
                    {
                        showErrorMessage("Impresora no conectada.");
                    }
                }
                else
                {
                    showErrorMessage("Impresora no conectada.");
                }
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
        }

        private void txtTamPapel_Leave_1(object sender, EventArgs e)
        {
            // A value that is not numeric is reset to the default, which is then saved; typing
            // "31a" stores "315".
            if (!soloNumeros(txtTamPapel.Text))
            {
                txtTamPapel.Text = "315";
                showErrorMessage("Solo se deben ingresar números.");
            }
            actualizarConfiguracion("generalTamPapel", txtTamPapel.Text);
        }

        private void txtAnchoPapel_Leave(object sender, EventArgs e)
        {
            if (!soloNumeros(txtAnchoPapel.Text))
            {
                // Paper width uses the same reset default of 315 as paper size.
                txtAnchoPapel.Text = "315";
                showErrorMessage("Solo se deben ingresar números.");
            }
            actualizarConfiguracion("generalAnchoPapel", txtAnchoPapel.Text);
        }

        private void txtTamFuente_Leave_1(object sender, EventArgs e)
        {
            if (!soloNumeros(txtTamFuente.Text))
            {
                // The font size default is 10.
                txtTamFuente.Text = "10";
                showErrorMessage("Solo se deben ingresar números.");
            }
            actualizarConfiguracion("generalTamFont", txtTamFuente.Text);
        }

        private void txtTamCodigo_Leave_1(object sender, EventArgs e)
        {
            if (!soloNumeros(txtTamCodigo.Text))
            {
                // The code size default is 125.
                txtTamCodigo.Text = "125";
                showErrorMessage("Solo se deben ingresar números.");
            }
            actualizarConfiguracion("generalTamCodigo", txtTamCodigo.Text);
        }

        private void txtAnchoImagen_Leave_1(object sender, EventArgs e)
        {
            if (!soloNumeros(txtAnchoImagen.Text))
            {
                // Image width and height both fall back to 100.
                txtAnchoImagen.Text = "100";
                showErrorMessage("Solo se deben ingresar números.");
            }
            actualizarConfiguracion("generalAnchoImagen", txtAnchoImagen.Text);
        }

        private void txtAltoImagen_Leave_1(object sender, EventArgs e)
        {
            if (!soloNumeros(txtAltoImagen.Text))
            {
                txtAltoImagen.Text = "100";
                showErrorMessage("Solo se deben ingresar números.");
            }
            // The image height is saved even when it was just reset.
            actualizarConfiguracion("generalAltoImagen", txtAltoImagen.Text);
        }

        private void cbImpresoras_Leave(object sender, EventArgs e)
        {
            // The printer name is saved as typed or selected; it is not checked against the
            // installed printers.
            actualizarConfiguracion("generalImpresoraNombre", cbImpresoras.Text);
        }
    }
}
