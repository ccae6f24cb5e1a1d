namespace GardeRel.Controls.PreviewPrimitives
{
	public partial class C1ChartPrimitive
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C1ChartPrimitive));
			this.cscContainer = new C1.Win.C1SplitContainer.C1SplitContainer();
			this.cspChart2D = new C1.Win.C1SplitContainer.C1SplitterPanel();
			this.ccChart2D = new C1.Win.C1Chart.C1Chart();
			this.cspChart3D = new C1.Win.C1SplitContainer.C1SplitterPanel();
			this.ccChart3D = new C1.Win.C1Chart3D.C1Chart3D();
			((System.ComponentModel.ISupportInitialize)(this.cscContainer)).BeginInit();
			this.cscContainer.SuspendLayout();
			this.cspChart2D.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ccChart2D)).BeginInit();
			this.cspChart3D.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ccChart3D)).BeginInit();
			this.SuspendLayout();
			// 
			// cscContainer
			// 
			this.cscContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.cscContainer.CollapsingCueColor = System.Drawing.Color.FromArgb(((int)(((byte)(133)))), ((int)(((byte)(133)))), ((int)(((byte)(150)))));
			this.cscContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cscContainer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.cscContainer.Location = new System.Drawing.Point(0, 0);
			this.cscContainer.Name = "cscContainer";
			this.cscContainer.Panels.Add(this.cspChart2D);
			this.cscContainer.Panels.Add(this.cspChart3D);
			this.cscContainer.Size = new System.Drawing.Size(621, 557);
			this.cscContainer.TabIndex = 0;
			// 
			// cspChart2D
			// 
			this.cspChart2D.Controls.Add(this.ccChart2D);
			this.cspChart2D.Dock = C1.Win.C1SplitContainer.PanelDockStyle.Left;
			this.cspChart2D.Height = 557;
			this.cspChart2D.Location = new System.Drawing.Point(0, 0);
			this.cspChart2D.Name = "cspChart2D";
			this.cspChart2D.Size = new System.Drawing.Size(308, 557);
			this.cspChart2D.TabIndex = 0;
			this.cspChart2D.Width = 308;
			// 
			// ccChart2D
			// 
			this.ccChart2D.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.ccChart2D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccChart2D.ForeColor = System.Drawing.Color.Black;
			this.ccChart2D.Location = new System.Drawing.Point(0, 0);
			this.ccChart2D.Name = "ccChart2D";
			this.ccChart2D.PropBag = resources.GetString("ccChart2D.PropBag");
			this.ccChart2D.Size = new System.Drawing.Size(308, 557);
			this.ccChart2D.TabIndex = 0;
			// 
			// cspChart3D
			// 
			this.cspChart3D.Controls.Add(this.ccChart3D);
			this.cspChart3D.Height = 557;
			this.cspChart3D.Location = new System.Drawing.Point(312, 0);
			this.cspChart3D.Name = "cspChart3D";
			this.cspChart3D.Size = new System.Drawing.Size(309, 557);
			this.cspChart3D.TabIndex = 1;
			// 
			// ccChart3D
			// 
			this.ccChart3D.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.ccChart3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ccChart3D.ForeColor = System.Drawing.Color.Black;
			this.ccChart3D.Location = new System.Drawing.Point(0, 0);
			this.ccChart3D.Name = "ccChart3D";
			this.ccChart3D.PropBag = resources.GetString("ccChart3D.PropBag");
			this.ccChart3D.Size = new System.Drawing.Size(309, 557);
			this.ccChart3D.TabIndex = 0;
			// 
			// C1ChartPrimitive
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.cscContainer);
			this.Name = "C1ChartPrimitive";
			this.Size = new System.Drawing.Size(621, 557);
			((System.ComponentModel.ISupportInitialize)(this.cscContainer)).EndInit();
			this.cscContainer.ResumeLayout(false);
			this.cspChart2D.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ccChart2D)).EndInit();
			this.cspChart3D.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ccChart3D)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private C1.Win.C1SplitContainer.C1SplitContainer cscContainer;
		private C1.Win.C1SplitContainer.C1SplitterPanel cspChart2D;
		private C1.Win.C1SplitContainer.C1SplitterPanel cspChart3D;
		private C1.Win.C1Chart.C1Chart ccChart2D;
		private C1.Win.C1Chart3D.C1Chart3D ccChart3D;
	}
}
