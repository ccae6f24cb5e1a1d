/*
 * Shows a 2D chart and a 3D chart in the two panels of a split container. The constructor fills
 * titles, axis captions and four series labels from Strings, then applies the starting views
 * XYPlot and Surface through SetView2D and SetView3D. Those store the chosen view and map it onto
 * the chart type of each chart's first group. The public properties toggle header, footer, legend
 * and minor grid, and switch between side-by-side and stacked panels. ApplyTheme passes a theme to
 * the container and both charts after the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GardeRel.Controls.PreviewPrimitives
{
	public partial class C1ChartPrimitive : PreviewPrimitiveUserControl
	{
		/// <summary>
		/// Last value passed to SetView2D; View2D reads this field, not the chart, so it can differ
		/// from a chart type changed elsewhere.
		/// </summary>
		private ChartView2D _view2D;

		private ChartView3D _view3D;

		public C1ChartPrimitive()
			: base()
		{
			InitializeComponent();

			ccChart2D.Header.Text = Strings.C1ChartPrimitive.ChartHeader;
			ccChart2D.Footer.Text = Strings.C1ChartPrimitive.ChartFooter;
			ccChart2D.ChartArea.AxisX.Text = Strings.C1ChartPrimitive.AxisX;
			ccChart2D.ChartArea.AxisY.Text = Strings.C1ChartPrimitive.AxisY;
			// Assumes the property bag loaded in InitializeComponent gives group 0 at least four
			// series; with fewer, this indexing fails.
			ccChart2D.ChartGroups[0].ChartData.SeriesList[0].Label = Strings.C1ChartPrimitive.Series0;
			ccChart2D.ChartGroups[0].ChartData.SeriesList[1].Label = Strings.C1ChartPrimitive.Series1;
			ccChart2D.ChartGroups[0].ChartData.SeriesList[2].Label = Strings.C1ChartPrimitive.Series2;
			ccChart2D.ChartGroups[0].ChartData.SeriesList[3].Label = Strings.C1ChartPrimitive.Series3;

			ccChart3D.Header.Text = Strings.C1ChartPrimitive.ChartHeader;
			ccChart3D.Footer.Text = Strings.C1ChartPrimitive.ChartFooter;
			ccChart3D.ChartArea.AxisX.Text = Strings.C1ChartPrimitive.AxisX;
			ccChart3D.ChartArea.AxisY.Text = Strings.C1ChartPrimitive.AxisY;

			// 2D clears bitmap cache in theme setter somehow, painting artifacts appear
			ccChart2D.SizeChanged += (ss, ee) => { ccChart2D.GetImage().Dispose(); };

			// Calls the setters directly because the View2D and View3D setters return early when
			// the value equals the field. If XYPlot or Surface is the enum's default value, going
			// through the properties would never apply a chart type.
			SetView2D(ChartView2D.XYPlot);
			SetView3D(ChartView3D.Surface);
		}

		/// <summary>
		/// Bar and Bar3D both use Chart2DTypeEnum.Bar and differ only in Use3D. A value outside the
		/// cases is still stored in _view2D but leaves the chart unchanged.
		/// </summary>
		private void SetView2D(ChartView2D value)
		{
			_view2D = value;
			switch (_view2D)
			{
				default:
					break;
				case ChartView2D.XYPlot:
					ccChart2D.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
					ccChart2D.ChartGroups[0].Use3D = false;
					break;
				case ChartView2D.Bar:
					ccChart2D.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
					ccChart2D.ChartGroups[0].Use3D = false;
					break;
				case ChartView2D.Bar3D:
					ccChart2D.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.Bar;
					ccChart2D.ChartGroups[0].Use3D = true;
					break;
			}
		}

		/// <summary>
		/// Each ChartView3D case maps to the Chart3DTypeEnum member of the same name. Other values
		/// are stored but change nothing.
		/// </summary>
		private void SetView3D(ChartView3D value)
		{
			_view3D = value;
			switch (_view3D)
			{
				case ChartView3D.Bar:
					ccChart3D.ChartGroups[0].ChartType = C1.Win.C1Chart3D.Chart3DTypeEnum.Bar;
					break;
				case ChartView3D.Scatter:
					ccChart3D.ChartGroups[0].ChartType = C1.Win.C1Chart3D.Chart3DTypeEnum.Scatter;
					break;
				case ChartView3D.Surface:
					ccChart3D.ChartGroups[0].ChartType = C1.Win.C1Chart3D.Chart3DTypeEnum.Surface;
					break;
				default:
					break;
			}
		}

		public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
		{
			base.ApplyTheme(theme);

			// Theme applied to the container first, then to each chart docked inside it.
			cscContainer.ThemeChanged(theme);
			ccChart2D.ThemeChanged(theme);
			ccChart3D.ThemeChanged(theme);
		}


		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool SideBySide
		{
			get
			{
				// Only Left counts as side by side, so any other dock, including Top, reads false.
				return cspChart2D.Dock == C1.Win.C1SplitContainer.PanelDockStyle.Left;
			}
			set
			{
				if (SideBySide == value) { return; }
				// False docks the 2D panel at Top, which stacks it above the 3D panel.
				cspChart2D.Dock =
					value
					? C1.Win.C1SplitContainer.PanelDockStyle.Left
					: C1.Win.C1SplitContainer.PanelDockStyle.Top;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ChartView2D View2D
		{
			get
			{
				return _view2D;
			}
			set
			{
				// Setting the current value again does nothing, even if the chart type was changed
				// directly on ccChart2D.
				if (_view2D == value) { return; }
				SetView2D(value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool FooterVisible2D
		{
			get
			{
				return ccChart2D.Footer.Visible;
			}
			set
			{
				ccChart2D.Footer.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HeaderVisible2D
		{
			get
			{
				return ccChart2D.Header.Visible;
			}
			set
			{
				ccChart2D.Header.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool LegendVisible2D
		{
			get
			{
				return ccChart2D.Legend.Visible;
			}
			set
			{
				ccChart2D.Legend.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool MinorGridVisible2D
		{
			get
			{
				// Reads only the X axis, while the setter writes every axis, so a Y grid changed
				// elsewhere is not reflected here.
				return ccChart2D.ChartArea.AxisX.GridMinor.Visible;
			}
			set
			{
				foreach (C1.Win.C1Chart.Axis axis in ccChart2D.ChartArea.Axes)
				{
					axis.GridMinor.Visible = value;
				}
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ChartView3D View3D
		{
			get
			{
				return _view3D;
			}
			set
			{
				if (_view3D == value) { return; }
				SetView3D(value);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool FooterVisible3D
		{
			get
			{
				return ccChart3D.Footer.Visible;
			}
			set
			{
				ccChart3D.Footer.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HeaderVisible3D
		{
			get
			{
				return ccChart3D.Header.Visible;
			}
			set
			{
				ccChart3D.Header.Visible = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool LegendVisible3D
		{
			get
			{
				return ccChart3D.Legend.Visible;
			}
			set
			{
				ccChart3D.Legend.Visible = value;
			}
		}

		#endregion
	}
}
