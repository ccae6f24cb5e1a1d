/*
 * Stores one boolean for each StyleFlag slot in a BitArray sized to the enum's name count, and
 * invalidates the owning InputStyle when a flag changes.
 */
using System;
using System.Collections;

namespace C1.Win.C1InputPanel {

	public class StyleFlagSet {

		static string[] staticNames = Enum.GetNames(typeof(StyleFlag));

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
		BitArray flags;


		internal StyleFlagSet(InputStyle owner) {
			this.owner = owner;
			flags = new BitArray(staticCount, false);
		}


		public bool this[StyleFlag styleFlag] {
			get {
				return flags[(int)styleFlag];
			}
			set {
				int index = (int)styleFlag;
				// Only real changes on slots above 0 are stored and trigger a repaint; slot 0
				// stays false.
				if ((flags[index] != value) && (index > 0)) {
					flags[index] = value;
					owner.Invalidate();
				}
			}
		}

		/// <summary>
		/// Does not call Invalidate, so the caller must request the repaint.
		/// </summary>
		internal void ClearAll() {
			flags.SetAll(false);
		}
	}
}
