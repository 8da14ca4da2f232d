using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenbeLix
{
    public partial class SettingsForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtGameProcessName;
        private Label lblGameProcessName;
        private TextBox txtAppName;
        private Label lblAppName;
        private CheckBox chkDebugLogging;
        private Button btnSave;
        private Button btnCancel;
        private TabControl tabControlSettings;
        private TabPage tabGeneral;
        private TabPage tabGame;
        private TabPage tabDiscord;
        private TabPage tabTray;
        private Label lblApiUrl;
        private TextBox txtApiUrl;
        private ComboBox cmbGameSeason;
        private Label lblGameSeason;
        private GroupBox grpDiscordIdle;
        private TextBox txtDiscordIdleDetails;
        private Label lblDiscordIdleDetails;
        private TextBox txtDiscordIdleState;
        private Label lblDiscordIdleState;
        private TextBox txtDiscordIdleLargeImageKey;
        private Label lblDiscordIdleLargeImageKey;
        private TextBox txtDiscordIdleLargeImageText;
        private Label lblDiscordIdleLargeImageText;
        private TextBox txtDiscordIdleButtonLabel;
        private Label lblDiscordIdleButtonLabel;
        private TextBox txtDiscordIdleButtonUrl;
        private Label lblDiscordIdleButtonUrl;
        private GroupBox grpDiscordPlaying;
        private TextBox txtDiscordPlayingDetailsFormat;
        private Label lblDiscordPlayingDetailsFormat;
        private TextBox txtDiscordPlayingStateFormat;
        private Label lblDiscordPlayingStateFormat;
        private TextBox txtDiscordPlayingLargeImageKey;
        private Label lblDiscordPlayingLargeImageKey;
        private TextBox txtDiscordPlayingLargeImageText;
        private Label lblDiscordPlayingLargeImageText;
        private TextBox txtDiscordPlayingButtonLabel;
        private Label lblDiscordPlayingButtonLabel;
        private TextBox txtDiscordPlayingButtonUrl;
        private Label lblDiscordPlayingButtonUrl;
        private TextBox txtDiscordAppId;
        private Label lblDiscordAppId;
        private TextBox txtTrayIconDefaultText;
        private Label lblTrayIconDefaultText;
        private TextBox txtTrayIconActiveFormat;
        private Label lblTrayIconActiveFormat;
        private TextBox txtTrayIconActiveMultipleFormat;
        private Label lblTrayIconActiveMultipleFormat;
        private NumericUpDown numTrayIconMaxChars;
        private Label lblTrayIconMaxChars;
        private ToolTip toolTip1;

        // --- Preview controls ---
        private GroupBox grpPreview;
        private Panel panelPreview;
        private Label lblPreviewButton;
        private Label lblPreviewLargeText;
        private Label lblPreviewState;
        private Label lblPreviewDetails;
        private PictureBox picPreviewIcon;
        private RadioButton radioPreviewPlaying;
        private RadioButton radioPreviewIdle;
        private Label lblDetailsPlaceholders;
        private Label lblStatePlaceholders;
        // --- End Preview Controls ---

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            // Instantiate Main Buttons
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            // --- Instantiate Tabs ---
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabGame = new System.Windows.Forms.TabPage();
            this.tabDiscord = new System.Windows.Forms.TabPage();
            this.tabTray = new System.Windows.Forms.TabPage();

            // --- Instantiate All Controls ---
            // General
            this.lblApiUrl = new Label();
            this.txtApiUrl = new TextBox();
            this.lblAppName = new Label();
            this.txtAppName = new TextBox();
            this.chkDebugLogging = new CheckBox();
            // Game
            this.lblGameProcessName = new Label();
            this.txtGameProcessName = new TextBox();
            this.lblGameSeason = new Label();
            this.cmbGameSeason = new ComboBox();
             // Discord
            this.lblDiscordAppId = new Label();
            this.txtDiscordAppId = new TextBox();
            this.grpDiscordIdle = new GroupBox();
            this.lblDiscordIdleDetails = new Label();
            this.txtDiscordIdleDetails = new TextBox();
            this.lblDiscordIdleState = new Label();
            this.txtDiscordIdleState = new TextBox();
            this.lblDiscordIdleLargeImageKey = new Label();
            this.txtDiscordIdleLargeImageKey = new TextBox();
            this.lblDiscordIdleLargeImageText = new Label();
            this.txtDiscordIdleLargeImageText = new TextBox();
            this.lblDiscordIdleButtonLabel = new Label();
            this.txtDiscordIdleButtonLabel = new TextBox();
            this.lblDiscordIdleButtonUrl = new Label();
            this.txtDiscordIdleButtonUrl = new TextBox();
            this.grpDiscordPlaying = new GroupBox();
            this.lblDiscordPlayingDetailsFormat = new Label();
            this.txtDiscordPlayingDetailsFormat = new TextBox();
            this.lblDiscordPlayingStateFormat = new Label();
            this.txtDiscordPlayingStateFormat = new TextBox();
            this.lblDiscordPlayingLargeImageKey = new Label();
            this.txtDiscordPlayingLargeImageKey = new TextBox();
            this.lblDiscordPlayingLargeImageText = new Label();
            this.txtDiscordPlayingLargeImageText = new TextBox();
            this.lblDiscordPlayingButtonLabel = new Label();
            this.txtDiscordPlayingButtonLabel = new TextBox();
            this.lblDiscordPlayingButtonUrl = new Label();
            this.txtDiscordPlayingButtonUrl = new TextBox();
            // Tray
            this.lblTrayIconDefaultText = new Label();
            this.txtTrayIconDefaultText = new TextBox();
            this.lblTrayIconActiveFormat = new Label();
            this.txtTrayIconActiveFormat = new TextBox();
            this.lblTrayIconActiveMultipleFormat = new Label();
            this.txtTrayIconActiveMultipleFormat = new TextBox();
            this.lblTrayIconMaxChars = new Label();
            this.numTrayIconMaxChars = new NumericUpDown();
            // --- Instantiate Preview Controls ---
            this.grpPreview = new GroupBox();
            this.panelPreview = new Panel();
            this.lblPreviewButton = new Label();
            this.lblPreviewLargeText = new Label();
            this.lblPreviewState = new Label();
            this.lblPreviewDetails = new Label();
            this.picPreviewIcon = new PictureBox();
            this.radioPreviewPlaying = new RadioButton();
            this.radioPreviewIdle = new RadioButton();
            // --- End Preview Instantiation ---

            // Other needed controls
            this.toolTip1 = new ToolTip(this.components);
            this.lblDetailsPlaceholders = new System.Windows.Forms.Label();
            this.lblStatePlaceholders = new System.Windows.Forms.Label();

            // --- Suspend layout ---
            this.tabControlSettings.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabGame.SuspendLayout();
            this.tabDiscord.SuspendLayout();
            // Suspend preview controls
            this.grpPreview.SuspendLayout();
            this.panelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewIcon)).BeginInit();
            // Suspend other group boxes
            this.grpDiscordPlaying.SuspendLayout();
            this.grpDiscordIdle.SuspendLayout();
            this.tabTray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrayIconMaxChars)).BeginInit();
            this.SuspendLayout(); // Suspend form layout

            // --- Form Level Buttons ---
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(497, 426);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Salvar";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 426);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);


            // --- Tab Control ---
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSettings.Controls.Add(this.tabGeneral);
            this.tabControlSettings.Controls.Add(this.tabGame);
            this.tabControlSettings.Controls.Add(this.tabDiscord);
            this.tabControlSettings.Controls.Add(this.tabTray);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(560, 408);
            this.tabControlSettings.TabIndex = 0;

            // --- Tab Pages ---
            this.tabGeneral.Controls.Add(this.chkDebugLogging);
            this.tabGeneral.Controls.Add(this.txtAppName);
            this.tabGeneral.Controls.Add(this.lblAppName);
            this.tabGeneral.Controls.Add(this.txtApiUrl);
            this.tabGeneral.Controls.Add(this.lblApiUrl);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(552, 382);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = "Geral";
            this.tabGeneral.UseVisualStyleBackColor = true;

            this.tabGame.Controls.Add(this.cmbGameSeason);
            this.tabGame.Controls.Add(this.lblGameSeason);
            this.tabGame.Controls.Add(this.txtGameProcessName);
            this.tabGame.Controls.Add(this.lblGameProcessName);
            this.tabGame.Location = new System.Drawing.Point(4, 22);
            this.tabGame.Name = "tabGame";
            this.tabGame.Padding = new System.Windows.Forms.Padding(3);
            this.tabGame.Size = new System.Drawing.Size(552, 382);
            this.tabGame.TabIndex = 1;
            this.tabGame.Text = "Jogo";
            this.tabGame.UseVisualStyleBackColor = true;

            this.tabDiscord.AutoScroll = true;
            this.tabDiscord.Controls.Add(this.grpPreview);
            this.tabDiscord.Controls.Add(this.grpDiscordPlaying);
            this.tabDiscord.Controls.Add(this.grpDiscordIdle);
            this.tabDiscord.Controls.Add(this.txtDiscordAppId);
            this.tabDiscord.Controls.Add(this.lblDiscordAppId);
            this.tabDiscord.Location = new System.Drawing.Point(4, 22);
            this.tabDiscord.Name = "tabDiscord";
            this.tabDiscord.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiscord.Size = new System.Drawing.Size(552, 382);
            this.tabDiscord.TabIndex = 2;
            this.tabDiscord.Text = "Discord RPC";
            this.tabDiscord.UseVisualStyleBackColor = true;

            this.tabTray.Controls.Add(this.numTrayIconMaxChars);
            this.tabTray.Controls.Add(this.lblTrayIconMaxChars);
            this.tabTray.Controls.Add(this.txtTrayIconActiveMultipleFormat);
            this.tabTray.Controls.Add(this.lblTrayIconActiveMultipleFormat);
            this.tabTray.Controls.Add(this.txtTrayIconActiveFormat);
            this.tabTray.Controls.Add(this.lblTrayIconActiveFormat);
            this.tabTray.Controls.Add(this.txtTrayIconDefaultText);
            this.tabTray.Controls.Add(this.lblTrayIconDefaultText);
            this.tabTray.Location = new System.Drawing.Point(4, 22);
            this.tabTray.Name = "tabTray";
            this.tabTray.Padding = new System.Windows.Forms.Padding(3);
            this.tabTray.Size = new System.Drawing.Size(552, 382);
            this.tabTray.TabIndex = 3;
            this.tabTray.Text = "Ícone Bandeja";
            this.tabTray.UseVisualStyleBackColor = true;


            // --- General Tab Controls ---
            this.chkDebugLogging.AutoSize = true;
            this.chkDebugLogging.Location = new System.Drawing.Point(15, 81);
            this.chkDebugLogging.Name = "chkDebugLogging";
            this.chkDebugLogging.Size = new System.Drawing.Size(130, 17);
            this.chkDebugLogging.TabIndex = 4;
            this.chkDebugLogging.Text = "Habilitar Logs Debug";
            this.toolTip1.SetToolTip(this.chkDebugLogging, "Habilita logs detalhados para diagnóstico (pode gerar arquivos grandes)");
            this.chkDebugLogging.UseVisualStyleBackColor = true;
            // 
            // txtAppName
            // 
            this.txtAppName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAppName.Location = new System.Drawing.Point(118, 42);
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.Size = new System.Drawing.Size(419, 20);
            this.txtAppName.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtAppName, "Nome da aplicação/servidor (usado em títulos, Discord, etc.)");
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Location = new System.Drawing.Point(12, 45);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(100, 13);
            this.lblAppName.TabIndex = 2;
            this.lblAppName.Text = "Nome Aplicação:";
            // 
            // txtApiUrl
            // 
            this.txtApiUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtApiUrl.Location = new System.Drawing.Point(118, 16);
            this.txtApiUrl.Name = "txtApiUrl";
            this.txtApiUrl.Size = new System.Drawing.Size(419, 20);
            this.txtApiUrl.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtApiUrl, "URL do conteúdo web do dashboard");
            // 
            // lblApiUrl
            // 
            this.lblApiUrl.AutoSize = true;
            this.lblApiUrl.Location = new System.Drawing.Point(12, 19);
            this.lblApiUrl.Name = "lblApiUrl";
            this.lblApiUrl.Size = new System.Drawing.Size(53, 13);
            this.lblApiUrl.TabIndex = 0;
            this.lblApiUrl.Text = "URL API:";

            // --- Game Tab Controls ---
            // 
            // cmbGameSeason
            // 
            this.cmbGameSeason.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGameSeason.FormattingEnabled = true;
            this.cmbGameSeason.Location = new System.Drawing.Point(118, 42);
            this.cmbGameSeason.Name = "cmbGameSeason";
            this.cmbGameSeason.Size = new System.Drawing.Size(199, 21);
            this.cmbGameSeason.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cmbGameSeason, "Selecione a season do cliente do jogo para leitura correta da memória");
            // 
            // lblGameSeason
            // 
            this.lblGameSeason.AutoSize = true;
            this.lblGameSeason.Location = new System.Drawing.Point(12, 45);
            this.lblGameSeason.Name = "lblGameSeason";
            this.lblGameSeason.Size = new System.Drawing.Size(49, 13);
            this.lblGameSeason.TabIndex = 2;
            this.lblGameSeason.Text = "Season:";
            // 
            // txtGameProcessName
            // 
            this.txtGameProcessName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGameProcessName.Location = new System.Drawing.Point(118, 16);
            this.txtGameProcessName.Name = "txtGameProcessName";
            this.txtGameProcessName.Size = new System.Drawing.Size(419, 20);
            this.txtGameProcessName.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtGameProcessName, "Nome do processo executável do jogo (ex: main, game)");
            // 
            // lblGameProcessName
            // 
            this.lblGameProcessName.AutoSize = true;
            this.lblGameProcessName.Location = new System.Drawing.Point(12, 19);
            this.lblGameProcessName.Name = "lblGameProcessName";
            this.lblGameProcessName.Size = new System.Drawing.Size(89, 13);
            this.lblGameProcessName.TabIndex = 0;
            this.lblGameProcessName.Text = "Nome Processo:";

            // --- Discord Tab Controls ---
             // 
            // lblDiscordAppId
            // 
            this.lblDiscordAppId.AutoSize = true;
            this.lblDiscordAppId.Location = new System.Drawing.Point(12, 19);
            this.lblDiscordAppId.Name = "lblDiscordAppId";
            this.lblDiscordAppId.Size = new System.Drawing.Size(88, 13);
            this.lblDiscordAppId.TabIndex = 0;
            this.lblDiscordAppId.Text = "ID Aplicação:";
            // 
            // txtDiscordAppId
            // 
            this.txtDiscordAppId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordAppId.Location = new System.Drawing.Point(118, 16);
            this.txtDiscordAppId.Name = "txtDiscordAppId";
            this.txtDiscordAppId.Size = new System.Drawing.Size(419, 20);
            this.txtDiscordAppId.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtDiscordAppId, "ID da Aplicação Discord (obtido no portal de desenvolvedor do Discord)");
            // 
            // grpDiscordIdle
            // 
            this.grpDiscordIdle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleButtonUrl);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleButtonUrl);
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleButtonLabel);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleButtonLabel);
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleLargeImageText);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleLargeImageText);
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleLargeImageKey);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleLargeImageKey);
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleState);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleState);
            this.grpDiscordIdle.Controls.Add(this.txtDiscordIdleDetails);
            this.grpDiscordIdle.Controls.Add(this.lblDiscordIdleDetails);
            this.grpDiscordIdle.Location = new System.Drawing.Point(15, 42);
            this.grpDiscordIdle.Name = "grpDiscordIdle";
            this.grpDiscordIdle.Size = new System.Drawing.Size(522, 162);
            this.grpDiscordIdle.TabIndex = 2;
            this.grpDiscordIdle.TabStop = false;
            this.grpDiscordIdle.Text = "Presença Ocioso (Sem Personagens)";
            // 
            // grpDiscordPlaying
            // 
            this.grpDiscordPlaying.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDiscordPlaying.Controls.Add(this.lblStatePlaceholders);
            this.grpDiscordPlaying.Controls.Add(this.lblDetailsPlaceholders);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingButtonUrl);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingButtonUrl);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingButtonLabel);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingButtonLabel);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingLargeImageText);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingLargeImageText);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingLargeImageKey);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingLargeImageKey);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingStateFormat);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingStateFormat);
            this.grpDiscordPlaying.Controls.Add(this.txtDiscordPlayingDetailsFormat);
            this.grpDiscordPlaying.Controls.Add(this.lblDiscordPlayingDetailsFormat);
            this.grpDiscordPlaying.Location = new System.Drawing.Point(15, 315);
            this.grpDiscordPlaying.Name = "grpDiscordPlaying";
            this.grpDiscordPlaying.Size = new System.Drawing.Size(522, 200);
            this.grpDiscordPlaying.TabIndex = 3;
            this.grpDiscordPlaying.TabStop = false;
            this.grpDiscordPlaying.Text = "Presença Jogando";
            // 
            // txtDiscordIdleDetails
            // 
            this.txtDiscordIdleDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleDetails.Location = new System.Drawing.Point(103, 3);
            this.txtDiscordIdleDetails.Name = "txtDiscordIdleDetails";
            this.txtDiscordIdleDetails.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleDetails.TabIndex = 1;
            // 
            // lblDiscordIdleDetails
            // 
            this.lblDiscordIdleDetails.AutoSize = true;
            this.lblDiscordIdleDetails.Location = new System.Drawing.Point(6, 6);
            this.lblDiscordIdleDetails.Name = "lblDiscordIdleDetails";
            this.lblDiscordIdleDetails.Size = new System.Drawing.Size(54, 13);
            this.lblDiscordIdleDetails.TabIndex = 0;
            this.lblDiscordIdleDetails.Text = "Detalhes:";
            // 
            // txtDiscordIdleState
            // 
            this.txtDiscordIdleState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleState.Location = new System.Drawing.Point(103, 29);
            this.txtDiscordIdleState.Name = "txtDiscordIdleState";
            this.txtDiscordIdleState.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleState.TabIndex = 3;
            // 
            // lblDiscordIdleState
            // 
            this.lblDiscordIdleState.AutoSize = true;
            this.lblDiscordIdleState.Location = new System.Drawing.Point(6, 32);
            this.lblDiscordIdleState.Name = "lblDiscordIdleState";
            this.lblDiscordIdleState.Size = new System.Drawing.Size(46, 13);
            this.lblDiscordIdleState.TabIndex = 2;
            this.lblDiscordIdleState.Text = "Estado:";
            // 
            // txtDiscordIdleLargeImageKey
            // 
            this.txtDiscordIdleLargeImageKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleLargeImageKey.Location = new System.Drawing.Point(103, 55);
            this.txtDiscordIdleLargeImageKey.Name = "txtDiscordIdleLargeImageKey";
            this.txtDiscordIdleLargeImageKey.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleLargeImageKey.TabIndex = 5;
            // 
            // lblDiscordIdleLargeImageKey
            // 
            this.lblDiscordIdleLargeImageKey.AutoSize = true;
            this.lblDiscordIdleLargeImageKey.Location = new System.Drawing.Point(6, 58);
            this.lblDiscordIdleLargeImageKey.Name = "lblDiscordIdleLargeImageKey";
            this.lblDiscordIdleLargeImageKey.Size = new System.Drawing.Size(85, 13);
            this.lblDiscordIdleLargeImageKey.TabIndex = 4;
            this.lblDiscordIdleLargeImageKey.Text = "Chave Imagem:";
            // 
            // txtDiscordIdleLargeImageText
            // 
            this.txtDiscordIdleLargeImageText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleLargeImageText.Location = new System.Drawing.Point(103, 81);
            this.txtDiscordIdleLargeImageText.Name = "txtDiscordIdleLargeImageText";
            this.txtDiscordIdleLargeImageText.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleLargeImageText.TabIndex = 7;
            // 
            // lblDiscordIdleLargeImageText
            // 
            this.lblDiscordIdleLargeImageText.AutoSize = true;
            this.lblDiscordIdleLargeImageText.Location = new System.Drawing.Point(6, 84);
            this.lblDiscordIdleLargeImageText.Name = "lblDiscordIdleLargeImageText";
            this.lblDiscordIdleLargeImageText.Size = new System.Drawing.Size(84, 13);
            this.lblDiscordIdleLargeImageText.TabIndex = 6;
            this.lblDiscordIdleLargeImageText.Text = "Texto Imagem:";
            // 
            // txtDiscordIdleButtonLabel
            // 
            this.txtDiscordIdleButtonLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleButtonLabel.Location = new System.Drawing.Point(103, 107);
            this.txtDiscordIdleButtonLabel.Name = "txtDiscordIdleButtonLabel";
            this.txtDiscordIdleButtonLabel.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleButtonLabel.TabIndex = 9;
            // 
            // lblDiscordIdleButtonLabel
            // 
            this.lblDiscordIdleButtonLabel.AutoSize = true;
            this.lblDiscordIdleButtonLabel.Location = new System.Drawing.Point(6, 110);
            this.lblDiscordIdleButtonLabel.Name = "lblDiscordIdleButtonLabel";
            this.lblDiscordIdleButtonLabel.Size = new System.Drawing.Size(73, 13);
            this.lblDiscordIdleButtonLabel.TabIndex = 8;
            this.lblDiscordIdleButtonLabel.Text = "Texto Botão:";
            // 
            // txtDiscordIdleButtonUrl
            // 
            this.txtDiscordIdleButtonUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordIdleButtonUrl.Location = new System.Drawing.Point(103, 133);
            this.txtDiscordIdleButtonUrl.Name = "txtDiscordIdleButtonUrl";
            this.txtDiscordIdleButtonUrl.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordIdleButtonUrl.TabIndex = 11;
            // 
            // lblDiscordIdleButtonUrl
            // 
            this.lblDiscordIdleButtonUrl.AutoSize = true;
            this.lblDiscordIdleButtonUrl.Location = new System.Drawing.Point(6, 136);
            this.lblDiscordIdleButtonUrl.Name = "lblDiscordIdleButtonUrl";
            this.lblDiscordIdleButtonUrl.Size = new System.Drawing.Size(69, 13);
            this.lblDiscordIdleButtonUrl.TabIndex = 10;
            this.lblDiscordIdleButtonUrl.Text = "URL Botão:";
            // 
            // txtDiscordPlayingDetailsFormat
            // 
            this.txtDiscordPlayingDetailsFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingDetailsFormat.Location = new System.Drawing.Point(103, 3);
            this.txtDiscordPlayingDetailsFormat.Name = "txtDiscordPlayingDetailsFormat";
            this.txtDiscordPlayingDetailsFormat.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingDetailsFormat.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtDiscordPlayingDetailsFormat, "Formato dos Detalhes (linha 1). Use {0} para Nome do Personagem.");
            // 
            // lblDiscordPlayingDetailsFormat
            // 
            this.lblDiscordPlayingDetailsFormat.AutoSize = true;
            this.lblDiscordPlayingDetailsFormat.Location = new System.Drawing.Point(6, 6);
            this.lblDiscordPlayingDetailsFormat.Name = "lblDiscordPlayingDetailsFormat";
            this.lblDiscordPlayingDetailsFormat.Size = new System.Drawing.Size(97, 13);
            this.lblDiscordPlayingDetailsFormat.TabIndex = 0;
            this.lblDiscordPlayingDetailsFormat.Text = "Formato Detalhes:";
            // 
            // txtDiscordPlayingStateFormat
            // 
            this.txtDiscordPlayingStateFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingStateFormat.Location = new System.Drawing.Point(103, 52);
            this.txtDiscordPlayingStateFormat.Name = "txtDiscordPlayingStateFormat";
            this.txtDiscordPlayingStateFormat.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingStateFormat.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtDiscordPlayingStateFormat, "Formato do Estado (linha 2). Use {0} para Level, {1} para Master Level.");
            // 
            // lblDiscordPlayingStateFormat
            // 
            this.lblDiscordPlayingStateFormat.AutoSize = true;
            this.lblDiscordPlayingStateFormat.Location = new System.Drawing.Point(6, 55);
            this.lblDiscordPlayingStateFormat.Name = "lblDiscordPlayingStateFormat";
            this.lblDiscordPlayingStateFormat.Size = new System.Drawing.Size(91, 13);
            this.lblDiscordPlayingStateFormat.TabIndex = 2;
            this.lblDiscordPlayingStateFormat.Text = "Formato Estado:";
            // 
            // txtDiscordPlayingLargeImageKey
            // 
            this.txtDiscordPlayingLargeImageKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingLargeImageKey.Location = new System.Drawing.Point(103, 93);
            this.txtDiscordPlayingLargeImageKey.Name = "txtDiscordPlayingLargeImageKey";
            this.txtDiscordPlayingLargeImageKey.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingLargeImageKey.TabIndex = 5;
            // 
            // lblDiscordPlayingLargeImageKey
            // 
            this.lblDiscordPlayingLargeImageKey.AutoSize = true;
            this.lblDiscordPlayingLargeImageKey.Location = new System.Drawing.Point(6, 96);
            this.lblDiscordPlayingLargeImageKey.Name = "lblDiscordPlayingLargeImageKey";
            this.lblDiscordPlayingLargeImageKey.Size = new System.Drawing.Size(85, 13);
            this.lblDiscordPlayingLargeImageKey.TabIndex = 4;
            this.lblDiscordPlayingLargeImageKey.Text = "Chave Imagem:";
            // 
            // txtDiscordPlayingLargeImageText
            // 
            this.txtDiscordPlayingLargeImageText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingLargeImageText.Location = new System.Drawing.Point(103, 119);
            this.txtDiscordPlayingLargeImageText.Name = "txtDiscordPlayingLargeImageText";
            this.txtDiscordPlayingLargeImageText.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingLargeImageText.TabIndex = 7;
            // 
            // lblDiscordPlayingLargeImageText
            // 
            this.lblDiscordPlayingLargeImageText.AutoSize = true;
            this.lblDiscordPlayingLargeImageText.Location = new System.Drawing.Point(6, 122);
            this.lblDiscordPlayingLargeImageText.Name = "lblDiscordPlayingLargeImageText";
            this.lblDiscordPlayingLargeImageText.Size = new System.Drawing.Size(84, 13);
            this.lblDiscordPlayingLargeImageText.TabIndex = 6;
            this.lblDiscordPlayingLargeImageText.Text = "Texto Imagem:";
            // 
            // txtDiscordPlayingButtonLabel
            // 
            this.txtDiscordPlayingButtonLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingButtonLabel.Location = new System.Drawing.Point(103, 145);
            this.txtDiscordPlayingButtonLabel.Name = "txtDiscordPlayingButtonLabel";
            this.txtDiscordPlayingButtonLabel.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingButtonLabel.TabIndex = 9;
            // 
            // lblDiscordPlayingButtonLabel
            // 
            this.lblDiscordPlayingButtonLabel.AutoSize = true;
            this.lblDiscordPlayingButtonLabel.Location = new System.Drawing.Point(6, 148);
            this.lblDiscordPlayingButtonLabel.Name = "lblDiscordPlayingButtonLabel";
            this.lblDiscordPlayingButtonLabel.Size = new System.Drawing.Size(73, 13);
            this.lblDiscordPlayingButtonLabel.TabIndex = 8;
            this.lblDiscordPlayingButtonLabel.Text = "Texto Botão:";
            // 
            // txtDiscordPlayingButtonUrl
            // 
            this.txtDiscordPlayingButtonUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiscordPlayingButtonUrl.Location = new System.Drawing.Point(103, 171);
            this.txtDiscordPlayingButtonUrl.Name = "txtDiscordPlayingButtonUrl";
            this.txtDiscordPlayingButtonUrl.Size = new System.Drawing.Size(404, 20);
            this.txtDiscordPlayingButtonUrl.TabIndex = 11;
            // 
            // lblDiscordPlayingButtonUrl
            // 
            this.lblDiscordPlayingButtonUrl.AutoSize = true;
            this.lblDiscordPlayingButtonUrl.Location = new System.Drawing.Point(6, 174);
            this.lblDiscordPlayingButtonUrl.Name = "lblDiscordPlayingButtonUrl";
            this.lblDiscordPlayingButtonUrl.Size = new System.Drawing.Size(69, 13);
            this.lblDiscordPlayingButtonUrl.TabIndex = 10;
            this.lblDiscordPlayingButtonUrl.Text = "URL Botão:";
            // 
            // lblDetailsPlaceholders
            // 
            this.lblDetailsPlaceholders.AutoSize = true;
            this.lblDetailsPlaceholders.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDetailsPlaceholders.Location = new System.Drawing.Point(103, 25);
            this.lblDetailsPlaceholders.Name = "lblDetailsPlaceholders";
            this.lblDetailsPlaceholders.Size = new System.Drawing.Size(106, 13);
            this.lblDetailsPlaceholders.TabIndex = 12;
            this.lblDetailsPlaceholders.Text = "Placeholder: {Name}";
            // 
            // lblStatePlaceholders
            // 
            this.lblStatePlaceholders.AutoSize = true;
            this.lblStatePlaceholders.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblStatePlaceholders.Location = new System.Drawing.Point(103, 75);
            this.lblStatePlaceholders.Name = "lblStatePlaceholders";
            this.lblStatePlaceholders.Size = new System.Drawing.Size(235, 13);
            this.lblStatePlaceholders.TabIndex = 13;
            this.lblStatePlaceholders.Text = "Placeholders: {Level} {ML} {Resets} {Map} {X} {Y}";

            // --- Tray Tab Controls ---
            // 
            // lblTrayIconDefaultText
            // 
            this.lblTrayIconDefaultText.AutoSize = true;
            this.lblTrayIconDefaultText.Location = new System.Drawing.Point(12, 19);
            this.lblTrayIconDefaultText.Name = "lblTrayIconDefaultText";
            this.lblTrayIconDefaultText.Size = new System.Drawing.Size(117, 13);
            this.lblTrayIconDefaultText.TabIndex = 0;
            this.lblTrayIconDefaultText.Text = "Texto Tooltip (Padrão):";
            // 
            // txtTrayIconDefaultText
            // 
            this.txtTrayIconDefaultText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrayIconDefaultText.Location = new System.Drawing.Point(168, 16);
            this.txtTrayIconDefaultText.Name = "txtTrayIconDefaultText";
            this.txtTrayIconDefaultText.Size = new System.Drawing.Size(369, 20);
            this.txtTrayIconDefaultText.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtTrayIconDefaultText, "Texto exibido no tooltip do ícone da bandeja quando não há personagens ativos");
            // 
            // lblTrayIconActiveFormat
            // 
            this.lblTrayIconActiveFormat.AutoSize = true;
            this.lblTrayIconActiveFormat.Location = new System.Drawing.Point(12, 45);
            this.lblTrayIconActiveFormat.Name = "lblTrayIconActiveFormat";
            this.lblTrayIconActiveFormat.Size = new System.Drawing.Size(118, 13);
            this.lblTrayIconActiveFormat.TabIndex = 2;
            this.lblTrayIconActiveFormat.Text = "Formato Tooltip (Ativo):";
            // 
            // txtTrayIconActiveFormat
            // 
            this.txtTrayIconActiveFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrayIconActiveFormat.Location = new System.Drawing.Point(168, 42);
            this.txtTrayIconActiveFormat.Name = "txtTrayIconActiveFormat";
            this.txtTrayIconActiveFormat.Size = new System.Drawing.Size(369, 20);
            this.txtTrayIconActiveFormat.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtTrayIconActiveFormat, "Formato do tooltip qdo há chars ativos ({0} = lista nomes)");
            // 
            // lblTrayIconActiveMultipleFormat
            // 
            this.lblTrayIconActiveMultipleFormat.AutoSize = true;
            this.lblTrayIconActiveMultipleFormat.Location = new System.Drawing.Point(12, 71);
            this.lblTrayIconActiveMultipleFormat.Name = "lblTrayIconActiveMultipleFormat";
            this.lblTrayIconActiveMultipleFormat.Size = new System.Drawing.Size(137, 13);
            this.lblTrayIconActiveMultipleFormat.TabIndex = 4;
            this.lblTrayIconActiveMultipleFormat.Text = "Formato Tooltip (Múltiplos):";
            // 
            // txtTrayIconActiveMultipleFormat
            // 
            this.txtTrayIconActiveMultipleFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTrayIconActiveMultipleFormat.Location = new System.Drawing.Point(168, 68);
            this.txtTrayIconActiveMultipleFormat.Name = "txtTrayIconActiveMultipleFormat";
            this.txtTrayIconActiveMultipleFormat.Size = new System.Drawing.Size(369, 20);
            this.txtTrayIconActiveMultipleFormat.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtTrayIconActiveMultipleFormat, "Formato do tooltip qdo há muitos chars ({0} = lista nomes, {1} = contagem restante)");
            // 
            // lblTrayIconMaxChars
            // 
            this.lblTrayIconMaxChars.AutoSize = true;
            this.lblTrayIconMaxChars.Location = new System.Drawing.Point(12, 97);
            this.lblTrayIconMaxChars.Name = "lblTrayIconMaxChars";
            this.lblTrayIconMaxChars.Size = new System.Drawing.Size(150, 13);
            this.lblTrayIconMaxChars.TabIndex = 6;
            this.lblTrayIconMaxChars.Text = "Máx. Chars Tooltip Bandeja:";
            // 
            // numTrayIconMaxChars
            // 
            this.numTrayIconMaxChars.Location = new System.Drawing.Point(168, 95);
            this.numTrayIconMaxChars.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numTrayIconMaxChars.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTrayIconMaxChars.Name = "numTrayIconMaxChars";
            this.numTrayIconMaxChars.Size = new System.Drawing.Size(63, 20);
            this.numTrayIconMaxChars.TabIndex = 7;
            this.toolTip1.SetToolTip(this.numTrayIconMaxChars, "Número máximo de nomes de personagem a exibir no tooltip do ícone da bandeja");
            this.numTrayIconMaxChars.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});

            // --- Preview Controls ---
            // grpPreview
            this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPreview.Controls.Add(this.panelPreview);
            this.grpPreview.Controls.Add(this.radioPreviewPlaying);
            this.grpPreview.Controls.Add(this.radioPreviewIdle);
            this.grpPreview.Location = new System.Drawing.Point(15, 210);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(522, 100);
            this.grpPreview.TabIndex = 4;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = "Preview";
            // 
            // panelPreview - Mimics Discord layout (approximate)
            this.panelPreview.BackColor = System.Drawing.Color.FromArgb(47, 49, 54); // Approx Discord dark bg
            this.panelPreview.Controls.Add(this.lblPreviewButton);
            this.panelPreview.Controls.Add(this.lblPreviewLargeText);
            this.panelPreview.Controls.Add(this.lblPreviewState);
            this.panelPreview.Controls.Add(this.lblPreviewDetails);
            this.panelPreview.Controls.Add(this.picPreviewIcon);
            this.panelPreview.Location = new System.Drawing.Point(120, 15);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(387, 75);
            this.panelPreview.TabIndex = 2;
            //
            // picPreviewIcon
            this.picPreviewIcon.BackColor = System.Drawing.Color.Gray;
            this.picPreviewIcon.Location = new System.Drawing.Point(5, 5);
            this.picPreviewIcon.Name = "picPreviewIcon";
            this.picPreviewIcon.Size = new System.Drawing.Size(64, 64); // Typical rich presence image size
            this.picPreviewIcon.TabIndex = 0;
            this.picPreviewIcon.TabStop = false;
            // 
            // lblPreviewDetails - Typically bold/lighter text
            this.lblPreviewDetails.AutoSize = true;
            this.lblPreviewDetails.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewDetails.ForeColor = System.Drawing.Color.White;
            this.lblPreviewDetails.Location = new System.Drawing.Point(75, 4);
            this.lblPreviewDetails.Name = "lblPreviewDetails";
            this.lblPreviewDetails.Size = new System.Drawing.Size(43, 15);
            this.lblPreviewDetails.TabIndex = 1;
            this.lblPreviewDetails.Text = "Details";
            //
            // lblPreviewState - Slightly smaller, lighter gray text
            this.lblPreviewState.AutoSize = true;
            this.lblPreviewState.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewState.ForeColor = System.Drawing.Color.FromArgb(185, 187, 190); // Light gray
            this.lblPreviewState.Location = new System.Drawing.Point(75, 21);
            this.lblPreviewState.Name = "lblPreviewState";
            this.lblPreviewState.Size = new System.Drawing.Size(33, 13);
            this.lblPreviewState.TabIndex = 2;
            this.lblPreviewState.Text = "State";
            //
            // lblPreviewLargeText - Similar to State
            this.lblPreviewLargeText.AutoSize = true;
            this.lblPreviewLargeText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewLargeText.ForeColor = System.Drawing.Color.FromArgb(185, 187, 190); // Light gray
            this.lblPreviewLargeText.Location = new System.Drawing.Point(75, 38);
            this.lblPreviewLargeText.Name = "lblPreviewLargeText";
            this.lblPreviewLargeText.Size = new System.Drawing.Size(90, 13);
            this.lblPreviewLargeText.TabIndex = 3;
            this.lblPreviewLargeText.Text = "Large Image Text";
            //
            // lblPreviewButton - Typically blue/Discord color
            this.lblPreviewButton.AutoSize = true;
            this.lblPreviewButton.BackColor = System.Drawing.Color.FromArgb(88, 101, 242); // Discord Blurple
            this.lblPreviewButton.ForeColor = System.Drawing.Color.White;
            this.lblPreviewButton.Location = new System.Drawing.Point(75, 55);
            this.lblPreviewButton.Name = "lblPreviewButton";
            this.lblPreviewButton.Padding = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.lblPreviewButton.Size = new System.Drawing.Size(78, 17);
            this.lblPreviewButton.TabIndex = 4;
            this.lblPreviewButton.Text = "Button Label";
            //
            // radioPreviewPlaying
            this.radioPreviewPlaying.AutoSize = true;
            this.radioPreviewPlaying.Location = new System.Drawing.Point(15, 55);
            this.radioPreviewPlaying.Name = "radioPreviewPlaying";
            this.radioPreviewPlaying.Size = new System.Drawing.Size(66, 17);
            this.radioPreviewPlaying.TabIndex = 1;
            this.radioPreviewPlaying.Text = "Jogando";
            this.radioPreviewPlaying.UseVisualStyleBackColor = true;
            //
            // radioPreviewIdle
            this.radioPreviewIdle.AutoSize = true;
            this.radioPreviewIdle.Checked = true;
            this.radioPreviewIdle.Location = new System.Drawing.Point(15, 30);
            this.radioPreviewIdle.Name = "radioPreviewIdle";
            this.radioPreviewIdle.Size = new System.Drawing.Size(58, 17);
            this.radioPreviewIdle.TabIndex = 0;
            this.radioPreviewIdle.TabStop = true;
            this.radioPreviewIdle.Text = "Ocioso";
            this.radioPreviewIdle.UseVisualStyleBackColor = true;

            // --- Form ---
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "SettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configurações do Dashboard";

            // --- Resume Layout ---
            // Resume preview controls
            this.panelPreview.ResumeLayout(false);
            this.panelPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewIcon)).EndInit();
            this.grpPreview.ResumeLayout(false);
            this.grpPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTrayIconMaxChars)).EndInit();
            // Resume other group boxes
            this.tabTray.ResumeLayout(false);
            this.tabTray.PerformLayout();
            this.grpDiscordPlaying.ResumeLayout(false);
            this.grpDiscordPlaying.PerformLayout();
            this.grpDiscordIdle.ResumeLayout(false);
            this.grpDiscordIdle.PerformLayout();
            this.tabDiscord.ResumeLayout(false);
            this.tabDiscord.PerformLayout();
            this.tabGame.ResumeLayout(false);
            this.tabGame.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabControlSettings.ResumeLayout(false);
            this.ResumeLayout(false); // Resume form layout
        }
    }
}
