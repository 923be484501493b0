/*
 * Main menu window: it shows the logged-in user and cash register, opens a new Ventas, Ingresos,
 * Usuarios or Rep_ventas window on each button click, and keeps the Autoimpresor box and
 * Global.autoimp in step in both directions.
 */
using System;
using System.Windows.Forms;

namespace SYRETIX
{
    /// <summary>
    /// Menú principal. Las demás pantallas se ubican según su tamaño y el ancho de Boton1.
    /// </summary>
    public class Principal : Form
    {
        internal System.Windows.Forms.Button Boton1;
        internal System.Windows.Forms.Button Boton2;
        internal System.Windows.Forms.Button Boton3;
        internal System.Windows.Forms.Button Boton4;
        internal System.Windows.Forms.CheckBox AutoIMP;
        internal System.Windows.Forms.Label Usuario_label;

        public Principal()
        {
            // Controls must exist before the next lines touch them; the CheckedChanged handler is
            // already attached, so a true value raises it once and it writes 1 back to
            // Global.autoimp.
            InitializeComponent();
            // PdfClass crea un Principal nuevo y lee esta casilla, así que refleja Global.autoimp
            // desde la construcción.
            AutoIMP.Checked = Global.autoimp == 1;
            Usuario_label.Text = Global.USUARIO_SIST + " - Caja " + Global.NUM_caja;
        }

        private void InitializeComponent()
        {
            this.Boton1 = new System.Windows.Forms.Button();
            this.Boton2 = new System.Windows.Forms.Button();
            this.Boton3 = new System.Windows.Forms.Button();
            this.Boton4 = new System.Windows.Forms.Button();
            this.AutoIMP = new System.Windows.Forms.CheckBox();
            this.Usuario_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Boton1
            // 
            this.Boton1.Location = new System.Drawing.Point(12, 12);
            this.Boton1.Name = "Boton1";
            this.Boton1.Size = new System.Drawing.Size(180, 46);
            this.Boton1.TabIndex = 0;
            this.Boton1.Text = "Ventas";
            this.Boton1.Click += new System.EventHandler(this.Boton1_Click);
            // 
            // Boton2
            // 
            this.Boton2.Location = new System.Drawing.Point(12, 64);
            this.Boton2.Name = "Boton2";
            this.Boton2.Size = new System.Drawing.Size(180, 46);
            this.Boton2.TabIndex = 1;
            this.Boton2.Text = "Ingresos";
            this.Boton2.Click += new System.EventHandler(this.Boton2_Click);
            // 
            // Boton3
            // 
            this.Boton3.Location = new System.Drawing.Point(12, 116);
            this.Boton3.Name = "Boton3";
            this.Boton3.Size = new System.Drawing.Size(180, 46);
            this.Boton3.TabIndex = 2;
            this.Boton3.Text = "Usuarios";
            this.Boton3.Click += new System.EventHandler(this.Boton3_Click);
            // 
            // Boton4
            // 
            this.Boton4.Location = new System.Drawing.Point(12, 168);
            this.Boton4.Name = "Boton4";
            this.Boton4.Size = new System.Drawing.Size(180, 46);
            this.Boton4.TabIndex = 3;
            this.Boton4.Text = "Reportes";
            this.Boton4.Click += new System.EventHandler(this.Boton4_Click);
            // 
            // AutoIMP
            // 
            this.AutoIMP.AutoSize = true;
            this.AutoIMP.Location = new System.Drawing.Point(12, 230);
            this.AutoIMP.Name = "AutoIMP";
            this.AutoIMP.TabIndex = 4;
            this.AutoIMP.Text = "Autoimpresor";
            this.AutoIMP.CheckedChanged += new System.EventHandler(this.AutoIMP_CheckedChanged);
            // 
            // Usuario_label
            // 
            this.Usuario_label.AutoSize = true;
            this.Usuario_label.Location = new System.Drawing.Point(12, 260);
            this.Usuario_label.Name = "Usuario_label";
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.Boton1);
            this.Controls.Add(this.Boton2);
            this.Controls.Add(this.Boton3);
            this.Controls.Add(this.Boton4);
            this.Controls.Add(this.AutoIMP);
            this.Controls.Add(this.Usuario_label);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Principal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Caja";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Show is non-modal, so each click opens one more independent window.
        /// </summary>
        private void Boton1_Click(object sender, EventArgs e)
        {
            new Ventas().Show();
        }

        private void Boton2_Click(object sender, EventArgs e)
        {
            new Ingresos().Show();
        }

        private void Boton3_Click(object sender, EventArgs e)
        {
            new Usuarios().Show();
        }

        private void Boton4_Click(object sender, EventArgs e)
        {
            new Rep_ventas().Show();
        }

        // El ticket lee Global.autoimp; la factura, esta casilla.
        private void AutoIMP_CheckedChanged(object sender, EventArgs e)
        {
            Global.autoimp = AutoIMP.Checked ? 1 : 0;
        }
    }
}
