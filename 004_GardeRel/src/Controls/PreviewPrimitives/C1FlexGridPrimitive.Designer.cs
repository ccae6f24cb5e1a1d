namespace GardeRel.Controls.PreviewPrimitives
{
	public partial class C1FlexGridPrimitive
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C1FlexGridPrimitive));
			this.employeesDataSet = new GardeRel.Data.EmployeesDataSet();
			this.employeesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.employeesDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// employeesDataSet
			// 
			this.employeesDataSet.DataSetName = "C1NWINDDataSet1";
			// 
			// employeesBindingSource
			// 
			this.employeesBindingSource.DataMember = "Employees";
			this.employeesBindingSource.DataSource = this.employeesDataSet;
			this.employeesBindingSource.Position = 0;
			// 
			// c1FlexGrid
			// 
			this.c1FlexGrid.AllowAddNew = true;
			this.c1FlexGrid.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
			this.c1FlexGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
			this.c1FlexGrid.ColumnInfo = resources.GetString("c1FlexGrid.ColumnInfo");
			this.c1FlexGrid.DataSource = this.employeesBindingSource;
			this.c1FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.c1FlexGrid.Location = new System.Drawing.Point(0, 0);
			this.c1FlexGrid.Name = "c1FlexGrid";
			this.c1FlexGrid.Rows.Count = 10;
			this.c1FlexGrid.Rows.DefaultSize = 19;
			this.c1FlexGrid.Size = new System.Drawing.Size(673, 423);
			this.c1FlexGrid.TabIndex = 8;
			// 
			// C1FlexGridPrimitive
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.c1FlexGrid);
			this.Name = "C1FlexGridPrimitive";
			this.Size = new System.Drawing.Size(673, 423);
			((System.ComponentModel.ISupportInitialize)(this.employeesDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.employeesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Data.EmployeesDataSet employeesDataSet;
		private System.Windows.Forms.BindingSource employeesBindingSource;
		private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;
	}
}
