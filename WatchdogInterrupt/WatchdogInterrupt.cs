/*
 * Runs a Windows Forms panel for seven timer watchdogs on a board from the PCIE040_NET library.
 * Load opens board 0, shows its serial number, installs the board interrupt routine, stops all
 * seven watchdogs and subscribes to WatchdogEventReceived. Each watchdog has Start, Stop and
 * Trigger handlers that call the board with a fixed hardware index and, only on a zero return,
 * change which buttons are enabled and start or stop that watchdog's display timer. The event
 * handler is the only writer of the seven interrupt counts and the display ticks are the only
 * readers, so counts reach the screen only while a watchdog's timer runs. The button and tick
 * handlers use board with no null check and depend on Load having succeeded; FormClosing stops
 * every watchdog and then removes the interrupt routine.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PCIE040_NET;

namespace WatchdogInterrupt
{
    /// <summary>
    /// This form drives seven watchdogs. Watchdog N in the UI uses hardware index N-1,
    /// InterruptMask bit N-1, watchdogNDisplayTimer and watchdogNInterruptNb. The group box names
    /// do not follow that numbering. groupBox1 holds watchdog 3, groupBox2 watchdog 4, groupBox5
    /// watchdog 5, groupBox4 watchdog 6 and groupBox3 watchdog 7.
    /// </summary>
    public class WatchdogInterrupt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Null until InitializeComponent creates it; Dispose checks for that before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each watchdogNDisplayTimer ticks every 50 ms once started: the matching Start click
        /// starts it, and the matching Stop click or a failed read in its tick stops it.
        /// </summary>
        private System.Windows.Forms.Timer watchdog1DisplayTimer;
        private System.Windows.Forms.Timer watchdog2DisplayTimer;
        /// <summary>
        /// counter1ValueLabel and counter1InterruptLabel are fixed captions for watchdog 1; the
        /// numbers beside them live in watchdog1Value and watchdog1Interrupt.
        /// </summary>
        private System.Windows.Forms.Label counter1ValueLabel;
        /// <summary>
        /// Shows the last counter byte read for hardware index 0, in decimal from 0 to 255, and
        /// keeps that text while the watchdog is stopped.
        /// </summary>
        private System.Windows.Forms.Label watchdog1Value;
        private System.Windows.Forms.Label counter1InterruptLabel;
        private System.Windows.Forms.Label watchdog1Interrupt;
        /// <summary>
        /// Of the three buttons only Start is enabled at first; the designer disables Stop and
        /// Trigger until a start succeeds, and the same holds for every watchdog.
        /// </summary>
        private System.Windows.Forms.Button watchdog1Start;
        private System.Windows.Forms.Button watchdog1Stop;
        private System.Windows.Forms.Button watchdog1Trigger;
        private System.Windows.Forms.GroupBox counter1GroupBox;
        /// <summary>
        /// label4 is the Value caption and label2 the Interrupt caption of watchdog 2; neither
        /// changes at run time.
        /// </summary>
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label watchdog2Value;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label watchdog2Interrupt;
        private System.Windows.Forms.Button watchdog2Start;
        private System.Windows.Forms.Button watchdog2Stop;
        private System.Windows.Forms.Button watchdog2Trigger;
        private System.Windows.Forms.GroupBox counter2GroupBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button watchdog3Trigger;
        private System.Windows.Forms.Button watchdog3Stop;
        private System.Windows.Forms.Button watchdog3Start;
        private System.Windows.Forms.Label watchdog3Interrupt;
        /// <summary>
        /// label3 is the Interrupt caption and label6 the Value caption of watchdog 3.
        /// </summary>
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label watchdog3Value;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Timer watchdog3DisplayTimer;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button watchdog4Trigger;
        private System.Windows.Forms.Button watchdog4Stop;
        private System.Windows.Forms.Button watchdog4Start;
        private System.Windows.Forms.Label watchdog4Interrupt;
        /// <summary>
        /// label5 is the Interrupt caption and label8 the Value caption of watchdog 4.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label watchdog4Value;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer watchdog4DisplayTimer;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button watchdog7Trigger;
        private System.Windows.Forms.Button watchdog7Stop;
        private System.Windows.Forms.Button watchdog7Start;
        private System.Windows.Forms.Label watchdog7Interrupt;
        /// <summary>
        /// label7 is the Interrupt caption and label10 the Value caption of watchdog 7.
        /// </summary>
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label watchdog7Value;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button watchdog6Trigger;
        private System.Windows.Forms.Button watchdog6Stop;
        private System.Windows.Forms.Button watchdog6Start;
        private System.Windows.Forms.Label watchdog6Interrupt;
        /// <summary>
        /// label12 is the Interrupt caption and label14 the Value caption of watchdog 6.
        /// </summary>
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label watchdog6Value;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button watchdog5Trigger;
        private System.Windows.Forms.Button watchdog5Stop;
        private System.Windows.Forms.Button watchdog5Start;
        private System.Windows.Forms.Label watchdog5Interrupt;
        /// <summary>
        /// label16 is the Interrupt caption and label18 the Value caption of watchdog 5.
        /// </summary>
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label watchdog5Value;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Timer watchdog5DisplayTimer;
        private System.Windows.Forms.Timer watchdog6DisplayTimer;
        private System.Windows.Forms.Timer watchdog7DisplayTimer;
        /// <summary>
        /// Shows 0 from the designer until Load writes the serial number into it; SNlabel beside it
        /// is a fixed caption.
        /// </summary>
        private System.Windows.Forms.Label SNValuelabel;
        private System.Windows.Forms.Label SNlabel;
        /// <summary>
        /// Assigned once in WatchdogInterrupt_Load and never replaced; it stays null if OpenBoard
        /// fails, and only FormClosing checks for that.
        /// </summary>
        private PCIE040 board;
        /// <summary>
        /// There is one count per watchdog. It is raised by board_WatchdogEventReceived and only
        /// shown by the matching display timer tick. Nothing resets these counts, so they carry
        /// over across Stop and Start.
        /// </summary>
        private int watchdog1InterruptNb;
        private int watchdog2InterruptNb;
        private int watchdog3InterruptNb;
        private int watchdog4InterruptNb;
        private int watchdog5InterruptNb;
        private int watchdog6InterruptNb;
        /// <summary>
        /// watchdog7InterruptNb is raised for events with bit 0x40 set, the highest bit the handler
        /// tests.
        /// </summary>
        private int watchdog7InterruptNb;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The display timers were created on components, so disposing it disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchdogInterrupt));
            this.watchdog1DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.watchdog2DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.counter1ValueLabel = new System.Windows.Forms.Label();
            this.watchdog1Value = new System.Windows.Forms.Label();
            this.counter1InterruptLabel = new System.Windows.Forms.Label();
            this.watchdog1Interrupt = new System.Windows.Forms.Label();
            this.watchdog1Start = new System.Windows.Forms.Button();
            this.watchdog1Stop = new System.Windows.Forms.Button();
            this.watchdog1Trigger = new System.Windows.Forms.Button();
            this.counter1GroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.watchdog2Value = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.watchdog2Interrupt = new System.Windows.Forms.Label();
            this.watchdog2Start = new System.Windows.Forms.Button();
            this.watchdog2Stop = new System.Windows.Forms.Button();
            this.watchdog2Trigger = new System.Windows.Forms.Button();
            this.counter2GroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.watchdog3Trigger = new System.Windows.Forms.Button();
            this.watchdog3Stop = new System.Windows.Forms.Button();
            this.watchdog3Start = new System.Windows.Forms.Button();
            this.watchdog3Interrupt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.watchdog3Value = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.watchdog3DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.watchdog4Trigger = new System.Windows.Forms.Button();
            this.watchdog4Stop = new System.Windows.Forms.Button();
            this.watchdog4Start = new System.Windows.Forms.Button();
            this.watchdog4Interrupt = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.watchdog4Value = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.watchdog4DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.watchdog7Trigger = new System.Windows.Forms.Button();
            this.watchdog7Stop = new System.Windows.Forms.Button();
            this.watchdog7Start = new System.Windows.Forms.Button();
            this.watchdog7Interrupt = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.watchdog7Value = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.watchdog6Trigger = new System.Windows.Forms.Button();
            this.watchdog6Stop = new System.Windows.Forms.Button();
            this.watchdog6Start = new System.Windows.Forms.Button();
            this.watchdog6Interrupt = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.watchdog6Value = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.watchdog5Trigger = new System.Windows.Forms.Button();
            this.watchdog5Stop = new System.Windows.Forms.Button();
            this.watchdog5Start = new System.Windows.Forms.Button();
            this.watchdog5Interrupt = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.watchdog5Value = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.watchdog5DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.watchdog6DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.watchdog7DisplayTimer = new System.Windows.Forms.Timer(this.components);
            this.SNValuelabel = new System.Windows.Forms.Label();
            this.SNlabel = new System.Windows.Forms.Label();
            this.counter1GroupBox.SuspendLayout();
            this.counter2GroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // watchdog1DisplayTimer
            // 
            this.watchdog1DisplayTimer.Interval = 50;
            this.watchdog1DisplayTimer.Tick += new System.EventHandler(this.watchdog1DisplayTimer_Tick);
            // 
            // watchdog2DisplayTimer
            // 
            this.watchdog2DisplayTimer.Interval = 50;
            this.watchdog2DisplayTimer.Tick += new System.EventHandler(this.watchdog2DisplayTimer_Tick);
            // 
            // counter1ValueLabel
            // 
            this.counter1ValueLabel.AutoSize = true;
            this.counter1ValueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.counter1ValueLabel.Location = new System.Drawing.Point(6, 32);
            this.counter1ValueLabel.Name = "counter1ValueLabel";
            this.counter1ValueLabel.Size = new System.Drawing.Size(39, 13);
            this.counter1ValueLabel.TabIndex = 0;
            this.counter1ValueLabel.Text = "Value";
            // 
            // watchdog1Value
            // 
            this.watchdog1Value.AutoSize = true;
            this.watchdog1Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog1Value.Name = "watchdog1Value";
            this.watchdog1Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog1Value.TabIndex = 1;
            this.watchdog1Value.Text = "0";
            // 
            // counter1InterruptLabel
            // 
            this.counter1InterruptLabel.AutoSize = true;
            this.counter1InterruptLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.counter1InterruptLabel.Location = new System.Drawing.Point(6, 58);
            this.counter1InterruptLabel.Name = "counter1InterruptLabel";
            this.counter1InterruptLabel.Size = new System.Drawing.Size(55, 13);
            this.counter1InterruptLabel.TabIndex = 4;
            this.counter1InterruptLabel.Text = "Interrupt";
            // 
            // watchdog1Interrupt
            // 
            this.watchdog1Interrupt.AutoSize = true;
            this.watchdog1Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog1Interrupt.Name = "watchdog1Interrupt";
            this.watchdog1Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog1Interrupt.TabIndex = 5;
            this.watchdog1Interrupt.Text = "0";
            // 
            // watchdog1Start
            // 
            this.watchdog1Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog1Start.Name = "watchdog1Start";
            this.watchdog1Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog1Start.TabIndex = 6;
            this.watchdog1Start.Text = "Start";
            this.watchdog1Start.UseVisualStyleBackColor = true;
            this.watchdog1Start.Click += new System.EventHandler(this.watchdog1Start_Click);
            // 
            // watchdog1Stop
            // 
            this.watchdog1Stop.Enabled = false;
            this.watchdog1Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog1Stop.Name = "watchdog1Stop";
            this.watchdog1Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog1Stop.TabIndex = 7;
            this.watchdog1Stop.Text = "Stop";
            this.watchdog1Stop.UseVisualStyleBackColor = true;
            this.watchdog1Stop.Click += new System.EventHandler(this.watchdog1Stop_Click);
            // 
            // watchdog1Trigger
            // 
            this.watchdog1Trigger.Enabled = false;
            this.watchdog1Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog1Trigger.Name = "watchdog1Trigger";
            this.watchdog1Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog1Trigger.TabIndex = 8;
            this.watchdog1Trigger.Text = "Trigger";
            this.watchdog1Trigger.UseVisualStyleBackColor = true;
            this.watchdog1Trigger.Click += new System.EventHandler(this.watchdog1Trigger_Click);
            // 
            // counter1GroupBox
            // 
            this.counter1GroupBox.Controls.Add(this.watchdog1Trigger);
            this.counter1GroupBox.Controls.Add(this.watchdog1Stop);
            this.counter1GroupBox.Controls.Add(this.watchdog1Start);
            this.counter1GroupBox.Controls.Add(this.watchdog1Interrupt);
            this.counter1GroupBox.Controls.Add(this.counter1InterruptLabel);
            this.counter1GroupBox.Controls.Add(this.watchdog1Value);
            this.counter1GroupBox.Controls.Add(this.counter1ValueLabel);
            this.counter1GroupBox.Location = new System.Drawing.Point(12, 12);
            this.counter1GroupBox.Name = "counter1GroupBox";
            this.counter1GroupBox.Size = new System.Drawing.Size(251, 123);
            this.counter1GroupBox.TabIndex = 2;
            this.counter1GroupBox.TabStop = false;
            this.counter1GroupBox.Text = "Watchdog 1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Value";
            // 
            // watchdog2Value
            // 
            this.watchdog2Value.AutoSize = true;
            this.watchdog2Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog2Value.Name = "watchdog2Value";
            this.watchdog2Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog2Value.TabIndex = 1;
            this.watchdog2Value.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(6, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Interrupt";
            // 
            // watchdog2Interrupt
            // 
            this.watchdog2Interrupt.AutoSize = true;
            this.watchdog2Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog2Interrupt.Name = "watchdog2Interrupt";
            this.watchdog2Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog2Interrupt.TabIndex = 5;
            this.watchdog2Interrupt.Text = "0";
            // 
            // watchdog2Start
            // 
            this.watchdog2Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog2Start.Name = "watchdog2Start";
            this.watchdog2Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog2Start.TabIndex = 6;
            this.watchdog2Start.Text = "Start";
            this.watchdog2Start.UseVisualStyleBackColor = true;
            this.watchdog2Start.Click += new System.EventHandler(this.watchdog2Start_Click);
            // 
            // watchdog2Stop
            // 
            this.watchdog2Stop.Enabled = false;
            this.watchdog2Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog2Stop.Name = "watchdog2Stop";
            this.watchdog2Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog2Stop.TabIndex = 7;
            this.watchdog2Stop.Text = "Stop";
            this.watchdog2Stop.UseVisualStyleBackColor = true;
            this.watchdog2Stop.Click += new System.EventHandler(this.watchdog2Stop_Click);
            // 
            // watchdog2Trigger
            // 
            this.watchdog2Trigger.Enabled = false;
            this.watchdog2Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog2Trigger.Name = "watchdog2Trigger";
            this.watchdog2Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog2Trigger.TabIndex = 8;
            this.watchdog2Trigger.Text = "Trigger";
            this.watchdog2Trigger.UseVisualStyleBackColor = true;
            this.watchdog2Trigger.Click += new System.EventHandler(this.watchdog2Trigger_Click);
            // 
            // counter2GroupBox
            // 
            this.counter2GroupBox.Controls.Add(this.watchdog2Trigger);
            this.counter2GroupBox.Controls.Add(this.watchdog2Stop);
            this.counter2GroupBox.Controls.Add(this.watchdog2Start);
            this.counter2GroupBox.Controls.Add(this.watchdog2Interrupt);
            this.counter2GroupBox.Controls.Add(this.label2);
            this.counter2GroupBox.Controls.Add(this.watchdog2Value);
            this.counter2GroupBox.Controls.Add(this.label4);
            this.counter2GroupBox.Location = new System.Drawing.Point(268, 12);
            this.counter2GroupBox.Name = "counter2GroupBox";
            this.counter2GroupBox.Size = new System.Drawing.Size(251, 123);
            this.counter2GroupBox.TabIndex = 3;
            this.counter2GroupBox.TabStop = false;
            this.counter2GroupBox.Text = "Watchdog 2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.watchdog3Trigger);
            this.groupBox1.Controls.Add(this.watchdog3Stop);
            this.groupBox1.Controls.Add(this.watchdog3Start);
            this.groupBox1.Controls.Add(this.watchdog3Interrupt);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.watchdog3Value);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(527, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 123);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Watchdog 3";
            // 
            // watchdog3Trigger
            // 
            this.watchdog3Trigger.Enabled = false;
            this.watchdog3Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog3Trigger.Name = "watchdog3Trigger";
            this.watchdog3Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog3Trigger.TabIndex = 8;
            this.watchdog3Trigger.Text = "Trigger";
            this.watchdog3Trigger.UseVisualStyleBackColor = true;
            this.watchdog3Trigger.Click += new System.EventHandler(this.watchdog3Trigger_Click);
            // 
            // watchdog3Stop
            // 
            this.watchdog3Stop.Enabled = false;
            this.watchdog3Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog3Stop.Name = "watchdog3Stop";
            this.watchdog3Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog3Stop.TabIndex = 7;
            this.watchdog3Stop.Text = "Stop";
            this.watchdog3Stop.UseVisualStyleBackColor = true;
            this.watchdog3Stop.Click += new System.EventHandler(this.watchdog3Stop_Click);
            // 
            // watchdog3Start
            // 
            this.watchdog3Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog3Start.Name = "watchdog3Start";
            this.watchdog3Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog3Start.TabIndex = 6;
            this.watchdog3Start.Text = "Start";
            this.watchdog3Start.UseVisualStyleBackColor = true;
            this.watchdog3Start.Click += new System.EventHandler(this.watchdog3Start_Click);
            // 
            // watchdog3Interrupt
            // 
            this.watchdog3Interrupt.AutoSize = true;
            this.watchdog3Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog3Interrupt.Name = "watchdog3Interrupt";
            this.watchdog3Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog3Interrupt.TabIndex = 5;
            this.watchdog3Interrupt.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Interrupt";
            // 
            // watchdog3Value
            // 
            this.watchdog3Value.AutoSize = true;
            this.watchdog3Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog3Value.Name = "watchdog3Value";
            this.watchdog3Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog3Value.TabIndex = 1;
            this.watchdog3Value.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Value";
            // 
            // watchdog3DisplayTimer
            // 
            this.watchdog3DisplayTimer.Interval = 50;
            this.watchdog3DisplayTimer.Tick += new System.EventHandler(this.watchdog3DisplayTimer_Tick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.watchdog4Trigger);
            this.groupBox2.Controls.Add(this.watchdog4Stop);
            this.groupBox2.Controls.Add(this.watchdog4Start);
            this.groupBox2.Controls.Add(this.watchdog4Interrupt);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.watchdog4Value);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(784, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(251, 123);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Watchdog 4";
            // 
            // watchdog4Trigger
            // 
            this.watchdog4Trigger.Enabled = false;
            this.watchdog4Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog4Trigger.Name = "watchdog4Trigger";
            this.watchdog4Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog4Trigger.TabIndex = 8;
            this.watchdog4Trigger.Text = "Trigger";
            this.watchdog4Trigger.UseVisualStyleBackColor = true;
            this.watchdog4Trigger.Click += new System.EventHandler(this.watchdog4Trigger_Click);
            // 
            // watchdog4Stop
            // 
            this.watchdog4Stop.Enabled = false;
            this.watchdog4Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog4Stop.Name = "watchdog4Stop";
            this.watchdog4Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog4Stop.TabIndex = 7;
            this.watchdog4Stop.Text = "Stop";
            this.watchdog4Stop.UseVisualStyleBackColor = true;
            this.watchdog4Stop.Click += new System.EventHandler(this.watchdog4Stop_Click);
            // 
            // watchdog4Start
            // 
            this.watchdog4Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog4Start.Name = "watchdog4Start";
            this.watchdog4Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog4Start.TabIndex = 6;
            this.watchdog4Start.Text = "Start";
            this.watchdog4Start.UseVisualStyleBackColor = true;
            this.watchdog4Start.Click += new System.EventHandler(this.watchdog4Start_Click);
            // 
            // watchdog4Interrupt
            // 
            this.watchdog4Interrupt.AutoSize = true;
            this.watchdog4Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog4Interrupt.Name = "watchdog4Interrupt";
            this.watchdog4Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog4Interrupt.TabIndex = 5;
            this.watchdog4Interrupt.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Interrupt";
            // 
            // watchdog4Value
            // 
            this.watchdog4Value.AutoSize = true;
            this.watchdog4Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog4Value.Name = "watchdog4Value";
            this.watchdog4Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog4Value.TabIndex = 1;
            this.watchdog4Value.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(6, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Value";
            // 
            // watchdog4DisplayTimer
            // 
            this.watchdog4DisplayTimer.Interval = 50;
            this.watchdog4DisplayTimer.Tick += new System.EventHandler(this.watchdog4DisplayTimer_Tick);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.watchdog7Trigger);
            this.groupBox3.Controls.Add(this.watchdog7Stop);
            this.groupBox3.Controls.Add(this.watchdog7Start);
            this.groupBox3.Controls.Add(this.watchdog7Interrupt);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.watchdog7Value);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Location = new System.Drawing.Point(527, 141);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(251, 123);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Watchdog 7";
            // 
            // watchdog7Trigger
            // 
            this.watchdog7Trigger.Enabled = false;
            this.watchdog7Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog7Trigger.Name = "watchdog7Trigger";
            this.watchdog7Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog7Trigger.TabIndex = 8;
            this.watchdog7Trigger.Text = "Trigger";
            this.watchdog7Trigger.UseVisualStyleBackColor = true;
            this.watchdog7Trigger.Click += new System.EventHandler(this.watchdog7Trigger_Click);
            // 
            // watchdog7Stop
            // 
            this.watchdog7Stop.Enabled = false;
            this.watchdog7Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog7Stop.Name = "watchdog7Stop";
            this.watchdog7Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog7Stop.TabIndex = 7;
            this.watchdog7Stop.Text = "Stop";
            this.watchdog7Stop.UseVisualStyleBackColor = true;
            this.watchdog7Stop.Click += new System.EventHandler(this.watchdog7Stop_Click);
            // 
            // watchdog7Start
            // 
            this.watchdog7Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog7Start.Name = "watchdog7Start";
            this.watchdog7Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog7Start.TabIndex = 6;
            this.watchdog7Start.Text = "Start";
            this.watchdog7Start.UseVisualStyleBackColor = true;
            this.watchdog7Start.Click += new System.EventHandler(this.watchdog7Start_Click);
            // 
            // watchdog7Interrupt
            // 
            this.watchdog7Interrupt.AutoSize = true;
            this.watchdog7Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog7Interrupt.Name = "watchdog7Interrupt";
            this.watchdog7Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog7Interrupt.TabIndex = 5;
            this.watchdog7Interrupt.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Interrupt";
            // 
            // watchdog7Value
            // 
            this.watchdog7Value.AutoSize = true;
            this.watchdog7Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog7Value.Name = "watchdog7Value";
            this.watchdog7Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog7Value.TabIndex = 1;
            this.watchdog7Value.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Value";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.watchdog6Trigger);
            this.groupBox4.Controls.Add(this.watchdog6Stop);
            this.groupBox4.Controls.Add(this.watchdog6Start);
            this.groupBox4.Controls.Add(this.watchdog6Interrupt);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.watchdog6Value);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(268, 141);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(251, 123);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Watchdog 6";
            // 
            // watchdog6Trigger
            // 
            this.watchdog6Trigger.Enabled = false;
            this.watchdog6Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog6Trigger.Name = "watchdog6Trigger";
            this.watchdog6Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog6Trigger.TabIndex = 8;
            this.watchdog6Trigger.Text = "Trigger";
            this.watchdog6Trigger.UseVisualStyleBackColor = true;
            this.watchdog6Trigger.Click += new System.EventHandler(this.watchdog6Trigger_Click);
            // 
            // watchdog6Stop
            // 
            this.watchdog6Stop.Enabled = false;
            this.watchdog6Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog6Stop.Name = "watchdog6Stop";
            this.watchdog6Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog6Stop.TabIndex = 7;
            this.watchdog6Stop.Text = "Stop";
            this.watchdog6Stop.UseVisualStyleBackColor = true;
            this.watchdog6Stop.Click += new System.EventHandler(this.watchdog6Stop_Click);
            // 
            // watchdog6Start
            // 
            this.watchdog6Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog6Start.Name = "watchdog6Start";
            this.watchdog6Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog6Start.TabIndex = 6;
            this.watchdog6Start.Text = "Start";
            this.watchdog6Start.UseVisualStyleBackColor = true;
            this.watchdog6Start.Click += new System.EventHandler(this.watchdog6Start_Click);
            // 
            // watchdog6Interrupt
            // 
            this.watchdog6Interrupt.AutoSize = true;
            this.watchdog6Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog6Interrupt.Name = "watchdog6Interrupt";
            this.watchdog6Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog6Interrupt.TabIndex = 5;
            this.watchdog6Interrupt.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(6, 58);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Interrupt";
            // 
            // watchdog6Value
            // 
            this.watchdog6Value.AutoSize = true;
            this.watchdog6Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog6Value.Name = "watchdog6Value";
            this.watchdog6Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog6Value.TabIndex = 1;
            this.watchdog6Value.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(6, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Value";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.watchdog5Trigger);
            this.groupBox5.Controls.Add(this.watchdog5Stop);
            this.groupBox5.Controls.Add(this.watchdog5Start);
            this.groupBox5.Controls.Add(this.watchdog5Interrupt);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.watchdog5Value);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Location = new System.Drawing.Point(12, 141);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(251, 123);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Watchdog 5";
            // 
            // watchdog5Trigger
            // 
            this.watchdog5Trigger.Enabled = false;
            this.watchdog5Trigger.Location = new System.Drawing.Point(168, 85);
            this.watchdog5Trigger.Name = "watchdog5Trigger";
            this.watchdog5Trigger.Size = new System.Drawing.Size(75, 23);
            this.watchdog5Trigger.TabIndex = 8;
            this.watchdog5Trigger.Text = "Trigger";
            this.watchdog5Trigger.UseVisualStyleBackColor = true;
            this.watchdog5Trigger.Click += new System.EventHandler(this.watchdog5Trigger_Click);
            // 
            // watchdog5Stop
            // 
            this.watchdog5Stop.Enabled = false;
            this.watchdog5Stop.Location = new System.Drawing.Point(87, 85);
            this.watchdog5Stop.Name = "watchdog5Stop";
            this.watchdog5Stop.Size = new System.Drawing.Size(75, 23);
            this.watchdog5Stop.TabIndex = 7;
            this.watchdog5Stop.Text = "Stop";
            this.watchdog5Stop.UseVisualStyleBackColor = true;
            this.watchdog5Stop.Click += new System.EventHandler(this.watchdog5Stop_Click);
            // 
            // watchdog5Start
            // 
            this.watchdog5Start.Location = new System.Drawing.Point(6, 85);
            this.watchdog5Start.Name = "watchdog5Start";
            this.watchdog5Start.Size = new System.Drawing.Size(75, 23);
            this.watchdog5Start.TabIndex = 6;
            this.watchdog5Start.Text = "Start";
            this.watchdog5Start.UseVisualStyleBackColor = true;
            this.watchdog5Start.Click += new System.EventHandler(this.watchdog5Start_Click);
            // 
            // watchdog5Interrupt
            // 
            this.watchdog5Interrupt.AutoSize = true;
            this.watchdog5Interrupt.Location = new System.Drawing.Point(108, 58);
            this.watchdog5Interrupt.Name = "watchdog5Interrupt";
            this.watchdog5Interrupt.Size = new System.Drawing.Size(13, 13);
            this.watchdog5Interrupt.TabIndex = 5;
            this.watchdog5Interrupt.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(6, 58);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(55, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Interrupt";
            // 
            // watchdog5Value
            // 
            this.watchdog5Value.AutoSize = true;
            this.watchdog5Value.Location = new System.Drawing.Point(108, 32);
            this.watchdog5Value.Name = "watchdog5Value";
            this.watchdog5Value.Size = new System.Drawing.Size(13, 13);
            this.watchdog5Value.TabIndex = 1;
            this.watchdog5Value.Text = "0";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(6, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 13);
            this.label18.TabIndex = 0;
            this.label18.Text = "Value";
            // 
            // watchdog5DisplayTimer
            // 
            this.watchdog5DisplayTimer.Interval = 50;
            this.watchdog5DisplayTimer.Tick += new System.EventHandler(this.watchdog5DisplayTimer_Tick);
            // 
            // watchdog6DisplayTimer
            // 
            this.watchdog6DisplayTimer.Interval = 50;
            this.watchdog6DisplayTimer.Tick += new System.EventHandler(this.watchdog6DisplayTimer_Tick);
            // 
            // watchdog7DisplayTimer
            // 
            this.watchdog7DisplayTimer.Interval = 50;
            this.watchdog7DisplayTimer.Tick += new System.EventHandler(this.watchdog7DisplayTimer_Tick);
            // 
            // SNValuelabel
            // 
            this.SNValuelabel.AutoSize = true;
            this.SNValuelabel.Location = new System.Drawing.Point(884, 251);
            this.SNValuelabel.Name = "SNValuelabel";
            this.SNValuelabel.Size = new System.Drawing.Size(13, 13);
            this.SNValuelabel.TabIndex = 12;
            this.SNValuelabel.Text = "0";
            // 
            // SNlabel
            // 
            this.SNlabel.AutoSize = true;
            this.SNlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SNlabel.Location = new System.Drawing.Point(787, 251);
            this.SNlabel.Name = "SNlabel";
            this.SNlabel.Size = new System.Drawing.Size(44, 13);
            this.SNlabel.TabIndex = 11;
            this.SNlabel.Text = "S.N.  :";
            // 
            // WatchdogInterrupt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 273);
            this.Controls.Add(this.SNValuelabel);
            this.Controls.Add(this.SNlabel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.counter2GroupBox);
            this.Controls.Add(this.counter1GroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WatchdogInterrupt";
            this.Text = "Sample: Watchdog with interrupt";
            this.Load += new System.EventHandler(this.WatchdogInterrupt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WatchdogInterrupt_FormClosing);
            this.counter1GroupBox.ResumeLayout(false);
            this.counter1GroupBox.PerformLayout();
            this.counter2GroupBox.ResumeLayout(false);
            this.counter2GroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Only builds the controls; the board is opened in WatchdogInterrupt_Load.
        /// </summary>
        public WatchdogInterrupt()
        {
            // Builds every control and timer and wires all Click, Tick, Load and FormClosing
            // handlers. No timer is enabled here, so nothing polls the board until a Start button
            // succeeds.
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads, in the order open, serial number, interrupt routine,
        /// stop all, subscribe. A failure in any of the first three steps shows a message and
        /// closes the form, and closing runs WatchdogInterrupt_FormClosing.
        /// </summary>
        private void WatchdogInterrupt_Load(object sender, EventArgs e)
        {
            // Holds the return code of each board call in turn; zero means success and anything
            // else is treated as an error.
            int Ret=0;
            // Filled by GetSerialNumber through ref; it is shown only when that call returns zero.
            UInt32 serialNumber = 0;
            // board stays null until this call succeeds. FormClosing checks for null, so calling
            // Close here after a failed open does not touch the board.
            board = PCIE040.OpenBoard(0);
            if(null == board)
            {
                MessageBox.Show("Error OpenBoard returned null");
                Close();
                // The return is needed because Close does not end this method; without it the next
                // step would call GetSerialNumber on a null board.
                return;
            }

            // A nonzero return is treated as failure, as for every board call in this form.
            Ret = board.GetSerialNumber(ref serialNumber);
            if (Ret != 0)
            {
                MessageBox.Show("Error Serial Borad returned null");
                // Here board is not null, so the FormClosing run by Close stops all seven
                // watchdogs and calls ResetBoardIntRoutine before the form goes away.
                Close();
                // As above, return keeps the method from going on to SetBoardIntRoutine after the
                // form has been asked to close.
                return;
            }
            // Shown as "A-D " followed by the decimal serial number; 12345 becomes "A-D 12345".
            SNValuelabel.Text = "A-D " + serialNumber.ToString();

            // Installs the interrupt routine that WatchdogInterrupt_FormClosing later removes with
            // ResetBoardIntRoutine.
            Ret = board.SetBoardIntRoutine();
            if (Ret != 0)
            {
                // The message carries the numeric code, so a return of 5 shows as "Error 5 in
                // SetBoardIntRoutine".
                MessageBox.Show("Error " + Ret.ToString() + " in SetBoardIntRoutine");
                Close();
                return;
            }
            // Stops hardware indices 0 to 6 so that every watchdog matches the initial button
            // state set in the designer: Start enabled, Stop and Trigger disabled. Return codes
            // are ignored here.
            for (byte counterIndex = 0; counterIndex < 7; counterIndex++)
            {
                // Index n here is watchdog n+1 in the UI, so the loop sends one stop to each of
                // watchdogs 1 to 7.
                board.StopTimerWatchdog(counterIndex);

            }
            // Subscribed last, after the interrupt routine is installed and all watchdogs are
            // stopped.
            board.WatchdogEventReceived += new PCIE040.WatchdogEventHandler(board_WatchdogEventReceived);
        }

        /// <summary>
        /// Bit n of InterruptMask belongs to watchdog n+1, which is hardware index n. Each bit is
        /// tested on its own, so one event can raise several counters. A mask of 0x05 adds one to
        /// watchdog 1 and one to watchdog 3. Bits above 0x40 are ignored.
        /// </summary>
        private void board_WatchdogEventReceived(object source, WatchdogEventArgs args)
        {
            // mask & bit equals bit only when that bit is set. Every test below uses the same
            // form.
            if (1 == (args.InterruptMask & 0x00000001))
            {
                // The watchdog 1 display tick copies this count to its label, so a new count shows
                // at the next tick, up to 50 ms later, and only while that timer runs.
                watchdog1InterruptNb++;
            }
            // Bit 1 (0x02) is watchdog 2; a mask of 0x03 raises both the watchdog 1 and watchdog 2
            // counts in the same call.
            if (2 == (args.InterruptMask & 0x00000002))
            {
                watchdog2InterruptNb++;
            }
            if (4 == (args.InterruptMask & 0x00000004))
            {
                watchdog3InterruptNb++;
            }
            if (8 == (args.InterruptMask & 0x00000008))
            {
                watchdog4InterruptNb++;
            }
            // From here the constants are written in hex: 0x10, 0x20 and 0x40 are bits 4, 5 and 6,
            // for watchdogs 5, 6 and 7.
            if (0x10 == (args.InterruptMask & 0x00000010))
            {
                watchdog5InterruptNb++;
            }
            if (0x20 == (args.InterruptMask & 0x00000020))
            {
                watchdog6InterruptNb++;
            }
            if (0x40 == (args.InterruptMask & 0x00000040))
            {
                // With a mask of 0x7F all seven counts rise by one in the same event; a mask of
                // 0x80 raises none of them.
                watchdog7InterruptNb++;
            }
        }

        /// <summary>
        /// Polls hardware index 0 every 50 ms. Only counterValue is displayed; the status and the
        /// software and hardware trigger statuses are read and dropped. The interrupt label shows
        /// the count kept by board_WatchdogEventReceived, not a value read from the board.
        /// </summary>
        private void watchdog1DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode=0;
            // counterValue is a byte, so the Value label never shows more than 255.
            byte counterValue=0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus=0;

            // Index 0 is watchdog 1. The call may write all four ref arguments, but only
            // counterValue reaches the screen.
            retCode = board.ReadTimerWatchdogStatusAndValue(0, 
                ref counterValue, 
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            // The display timer stops on an error, so the modal message is shown once and not on
            // every tick while it is open.
            if (0 != retCode)
            {
                watchdog1DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                // Return leaves both labels with their last good values.
                return;
            }
            // Decimal text, so a counter byte of 200 shows as "200".
            watchdog1Value.Text = counterValue.ToString();
            watchdog1Interrupt.Text = watchdog1InterruptNb.ToString();
        }

        /// <summary>
        /// Starts hardware index 0 with fixed settings. The Start handlers for watchdogs 2 to 7
        /// pass the same arguments except the first.
        /// </summary>
        private void watchdog1Start_Click(object sender, EventArgs e)
        {
            int retCode=0;

            // The first argument is the zero-based hardware index, one below the watchdog number
            // shown in the UI. Taking the argument comments at their word, the count clock is 128
            // MHz / 8 / 32 = 500 kHz, which is one count every 2 microseconds.
            retCode = board.InitAndStartTimerWatchdog(
                0, //watchdog 1
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            // Any nonzero code is an error, and the message shows that code.
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            // Button states change only after the call succeeds. On failure they stay as they
            // were, so Start can be pressed again.
            watchdog1Start.Enabled = false;
            // Stop and Trigger become usable only now, so neither can reach the board for a
            // watchdog whose start failed.
            watchdog1Stop.Enabled = true;
            watchdog1Trigger.Enabled = true;
            // The value and interrupt labels refresh only while this timer runs, every 50 ms as
            // set in the designer.
            watchdog1DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 0 and, on success, puts its buttons and display timer back into the
        /// state Load left them in.
        /// </summary>
        private void watchdog1Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            // On failure the buttons and the display timer are left in the running state.
            retCode = board.StopTimerWatchdog(0);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            // Start is enabled again so the same watchdog can be restarted; its interrupt count is
            // kept and keeps growing from where it was.
            watchdog1Start.Enabled = true;
            watchdog1Stop.Enabled = false;
            watchdog1Trigger.Enabled = false;
            // After stopping, the labels keep their last values until Start is pressed again.
            watchdog1DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 0 and changes no button or timer state,
        /// whether the call succeeds or fails.
        /// </summary>
        private void watchdog1Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            // Trigger is enabled only between a successful Start and Stop, so this is sent only to
            // a watchdog started from this form.
            retCode = board.TriggerTimerWatchdog(0);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                // This return is the last statement, so success and failure leave the form the
                // same apart from the message.
                return;
            }
        }

        /// <summary>
        /// This follows the same sequence as watchdog1Start_Click with hardware index 1. The
        /// handler sets for watchdogs 2 to 7 differ only in index and controls.
        /// </summary>
        private void watchdog2Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            // Index 1 is watchdog 2; the remaining arguments match watchdog 1.
            retCode = board.InitAndStartTimerWatchdog(
                1, //watchdog 2
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            // As for watchdog 1, the buttons and display timer change only after a zero return.
            watchdog2Start.Enabled = false;
            watchdog2Stop.Enabled = true;
            watchdog2Trigger.Enabled = true;
            watchdog2DisplayTimer.Start();
        }

        /// <summary>
        /// Same polling as watchdog1DisplayTimer_Tick, for hardware index 1, writing into
        /// watchdog2Value and watchdog2Interrupt.
        /// </summary>
        private void watchdog2DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            // Reads index 1; the three status bytes are read and then dropped.
            retCode = board.ReadTimerWatchdogStatusAndValue(1,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                // After this stop only Stop and then Start resume polling, because Start stays
                // disabled while the watchdog is marked running.
                watchdog2DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog2Value.Text = counterValue.ToString();
            watchdog2Interrupt.Text = watchdog2InterruptNb.ToString();
        }

        /// <summary>
        /// This also runs when WatchdogInterrupt_Load calls Close after a failure, so board may be
        /// null.
        /// </summary>
        private void WatchdogInterrupt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // retCode is used only for ResetBoardIntRoutine; the stop calls in the loop have their
            // codes ignored.
            int retCode = 0;

            // Null only when OpenBoard failed in Load, since nothing else assigns board; there is
            // then nothing to stop or reset.
            if (null == board)
            {
                return;
            }
            // All seven watchdogs are stopped, whatever the buttons show and with return codes
            // ignored, before the interrupt routine is removed.
            for (byte counterIndex = 0; counterIndex < 7; counterIndex++)
            {
                // Stop is sent to all seven indexes, including watchdogs whose Start failed or was
                // never pressed.
                board.StopTimerWatchdog(counterIndex);
            }
            // Runs after the loop, so the interrupt routine is removed only once every watchdog
            // has been sent a stop.
            retCode = board.ResetBoardIntRoutine();
            // e.Cancel is never set, so the form still closes after this message.
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in ResetBoardIntRoutine");
                return;
            }
        }

        /// <summary>
        /// Stops hardware index 1, with the same steps as watchdog1Stop_Click.
        /// </summary>
        private void watchdog2Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(1);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            // Reached only on a zero return; a failed stop leaves Stop, Trigger and polling
            // active.
            watchdog2Start.Enabled = true;
            watchdog2Stop.Enabled = false;
            watchdog2Trigger.Enabled = false;
            watchdog2DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 1; neither outcome changes button or timer
        /// state.
        /// </summary>
        private void watchdog2Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.TriggerTimerWatchdog(1);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }

        /// <summary>
        /// Starts hardware index 2, which the UI shows as watchdog 3 inside groupBox1.
        /// </summary>
        private void watchdog3Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.InitAndStartTimerWatchdog(
                2, //watchdog 3
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock /  32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            watchdog3Start.Enabled = false;
            watchdog3Stop.Enabled = true;
            watchdog3Trigger.Enabled = true;
            watchdog3DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 2; on a nonzero return only the message appears and nothing else
        /// changes.
        /// </summary>
        private void watchdog3Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(2);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            watchdog3Start.Enabled = true;
            watchdog3Stop.Enabled = false;
            watchdog3Trigger.Enabled = false;
            // Polling ends here, so watchdog3Value and watchdog3Interrupt keep their last text
            // until the next successful start.
            watchdog3DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 2, watchdog 3.
        /// </summary>
        private void watchdog3Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            retCode = board.TriggerTimerWatchdog(2);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }

        /// <summary>
        /// Polls hardware index 2 for watchdog 3 every 50 ms while its timer runs.
        /// </summary>
        private void watchdog3DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            retCode = board.ReadTimerWatchdogStatusAndValue(2,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                // On a read error polling stops before the modal message, so the message appears
                // once; Stop then Start resumes it.
                watchdog3DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog3Value.Text = counterValue.ToString();
            watchdog3Interrupt.Text = watchdog3InterruptNb.ToString();
        }

        /// <summary>
        /// Polls hardware index 3 for watchdog 4, whose labels sit in groupBox2.
        /// </summary>
        private void watchdog4DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            retCode = board.ReadTimerWatchdogStatusAndValue(3,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                watchdog4DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog4Value.Text = counterValue.ToString();
            watchdog4Interrupt.Text = watchdog4InterruptNb.ToString();
        }

        /// <summary>
        /// Starts hardware index 3, watchdog 4, with the shared fixed settings.
        /// </summary>
        private void watchdog4Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.InitAndStartTimerWatchdog(
                3, //watchdog 4
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            watchdog4Start.Enabled = false;
            watchdog4Stop.Enabled = true;
            watchdog4Trigger.Enabled = true;
            watchdog4DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 3; the buttons and timer change only on a zero return.
        /// </summary>
        private void watchdog4Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(3);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            watchdog4Start.Enabled = true;
            watchdog4Stop.Enabled = false;
            watchdog4Trigger.Enabled = false;
            watchdog4DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 3, watchdog 4.
        /// </summary>
        private void watchdog4Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            retCode = board.TriggerTimerWatchdog(3);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }

        /// <summary>
        /// Polls hardware index 4 for watchdog 5, whose labels sit in groupBox5.
        /// </summary>
        private void watchdog5DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            retCode = board.ReadTimerWatchdogStatusAndValue(4,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                watchdog5DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog5Value.Text = counterValue.ToString();
            watchdog5Interrupt.Text = watchdog5InterruptNb.ToString();
        }

        /// <summary>
        /// Starts hardware index 4, watchdog 5, with the shared fixed settings.
        /// </summary>
        private void watchdog5Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.InitAndStartTimerWatchdog(
                4, //watchdog 5
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            watchdog5Start.Enabled = false;
            watchdog5Stop.Enabled = true;
            watchdog5Trigger.Enabled = true;
            watchdog5DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 4; the buttons and timer change only on a zero return.
        /// </summary>
        private void watchdog5Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(4);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            watchdog5Start.Enabled = true;
            watchdog5Stop.Enabled = false;
            watchdog5Trigger.Enabled = false;
            watchdog5DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 4, watchdog 5.
        /// </summary>
        private void watchdog5Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            retCode = board.TriggerTimerWatchdog(4);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }

        /// <summary>
        /// Polls hardware index 5 for watchdog 6, whose labels sit in groupBox4.
        /// </summary>
        private void watchdog6DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            retCode = board.ReadTimerWatchdogStatusAndValue(5,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                watchdog6DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog6Value.Text = counterValue.ToString();
            watchdog6Interrupt.Text = watchdog6InterruptNb.ToString();
        }

        /// <summary>
        /// Starts hardware index 5, watchdog 6, with the shared fixed settings.
        /// </summary>
        private void watchdog6Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.InitAndStartTimerWatchdog(
                5, //watchdog 6
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            watchdog6Start.Enabled = false;
            watchdog6Stop.Enabled = true;
            watchdog6Trigger.Enabled = true;
            watchdog6DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 5; the buttons and timer change only on a zero return.
        /// </summary>
        private void watchdog6Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(5);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            watchdog6Start.Enabled = true;
            watchdog6Stop.Enabled = false;
            watchdog6Trigger.Enabled = false;
            watchdog6DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 5, watchdog 6.
        /// </summary>
        private void watchdog6Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            retCode = board.TriggerTimerWatchdog(5);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }

        /// <summary>
        /// Polls hardware index 6 for watchdog 7, whose labels sit in groupBox3; this is the index
        /// that mask bit 0x40 belongs to.
        /// </summary>
        private void watchdog7DisplayTimer_Tick(object sender, EventArgs e)
        {
            int retCode = 0;
            byte counterValue = 0;
            byte counterStatus = 0;
            byte softwareTriggerStatus = 0;
            byte hardwareTriggerStatus = 0;

            retCode = board.ReadTimerWatchdogStatusAndValue(6,
                ref counterValue,
                ref counterStatus,
                ref softwareTriggerStatus,
                ref hardwareTriggerStatus);
            if (0 != retCode)
            {
                watchdog7DisplayTimer.Stop();
                MessageBox.Show("Error " + retCode.ToString() + " in ReadTimerWatchdogStatusAndValue");
                return;
            }
            watchdog7Value.Text = counterValue.ToString();
            watchdog7Interrupt.Text = watchdog7InterruptNb.ToString();
        }

        /// <summary>
        /// Starts hardware index 6, the highest index the form uses and the last one the Load and
        /// FormClosing loops reach.
        /// </summary>
        private void watchdog7Start_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.InitAndStartTimerWatchdog(
                6, //watchdog 7
                0,  //as we define counterStatus (4) no need to set timer 
                3, //clock 128MHz / 8
                5,  //clock / 32.
                0,  //no auto trig
                0,  //no external start
                0,  //no external stop
                0,  //no external trig
                0,  //no idle state
                0,  //no event started
                0,  //no event ended
                0,  //no event trig
                0,  //no interrupt
                1,  //pulse param 1
                1   //pulse param 2
                );
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in InitAndStartTimerWatchdog");
                return;
            }
            watchdog7Start.Enabled = false;
            watchdog7Stop.Enabled = true;
            watchdog7Trigger.Enabled = true;
            watchdog7DisplayTimer.Start();
        }

        /// <summary>
        /// Stops hardware index 6; the buttons and timer change only on a zero return.
        /// </summary>
        private void watchdog7Stop_Click(object sender, EventArgs e)
        {
            int retCode = 0;

            retCode = board.StopTimerWatchdog(6);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in StopTimerWatchdog");
                return;
            }
            watchdog7Start.Enabled = true;
            watchdog7Stop.Enabled = false;
            watchdog7Trigger.Enabled = false;
            watchdog7DisplayTimer.Stop();
        }

        /// <summary>
        /// Calls TriggerTimerWatchdog for hardware index 6, watchdog 7; neither outcome changes
        /// button or timer state.
        /// </summary>
        private void watchdog7Trigger_Click(object sender, EventArgs e)
        {
            int retCode = 0;
            retCode = board.TriggerTimerWatchdog(6);
            if (0 != retCode)
            {
                MessageBox.Show("Error " + retCode.ToString() + " in TriggerTimerWatchdog");
                return;
            }
        }
    }
}
