/*
 * Stores one non-negative integer for each StyleConst slot of an InputStyle and invalidates the
 * owner when a value actually changes.
 */
using System;

namespace C1.Win.C1InputPanel {
	
	public class StyleConstSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleConst));

		static int staticCount = staticNames.Length;

		static bool TryParse(string name, out int index) {
			if (!string.IsNullOrEmpty(name)) {
				for (int i = 1; i < staticCount; ++i) {
					if (name.Equals(staticNames[i], StringComparison.OrdinalIgnoreCase)) {
						index = i;
						return true; //found
					}
				}
			}
			index = 0;
			return false; //not found
		}

		InputStyle owner;
		int[] values;


		internal StyleConstSet(InputStyle owner) {
			this.owner = owner;
			values = new int[staticCount];
		}


		public int this[StyleConst styleConst] {
			get {
				return values[(int)styleConst];
			}
			set {
				int index = (int)styleConst;
				// Negative values are clamped to 0, so -5 stores 0. Slot 0 is never written, and
				// an unchanged value causes no repaint.
				if (value < 0) {
					value = 0;
				}
				if ((values[index] != value) && (index > 0)) {
					values[index] = value;
					owner.Invalidate();
				}
			}
		}
		

		/// <summary>
		/// Clears the values without invalidating the owner.
		/// </summary>
		internal void ResetValues() {
			//values[0] is not used
			Array.Clear(values, 0, staticCount);
		}
	}
}
