/*
 * Reads and writes the navigator's settings as attributes of a dataNavigator XML element;
 * ReadAttributes and WriteAttributes handle the shared attributes under the same flag pair. Save
 * omits every value equal to its default, and Load restores that same default for any missing
 * attribute, so both methods must use identical names and defaults. Enums are stored by name,
 * while Size and the item flags go through type converters with the invariant culture.
 */
using System;
using System.Xml;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	#region InputDataNavigator
	partial class InputDataNavigator
	{
		internal override void Load(XmlNode node)
		{
			// Uses the same flags as Save, so the shared attributes read back are exactly the ones
			// written.
			ReadAttributes(node, PanelFlags.NoText | PanelFlags.NoDisableOnNoData);

			TypeConverter cvtFlags = TypeDescriptor.GetConverter(typeof(InputNavigatorItems));
			String strNavigatorItems = InputUtil.Read(node, "navigatorItems", string.Empty);
			// The flags text comes from the enum converter as names separated by commas; a missing
			// attribute means All, which Save never writes.
			if (strNavigatorItems.Length > 0) NavigatorItems = (InputNavigatorItems)cvtFlags.ConvertFromString(
				null, CultureInfo.InvariantCulture, strNavigatorItems);
			else NavigatorItems = InputNavigatorItems.All;

			ShowEditButton = InputUtil.Read(node, "showEditButton", false);
			ShowSaveButton = InputUtil.Read(node, "showSaveButton", false);
			ShowReloadButton = InputUtil.Read(node, "showReloadButton", false);

			TypeConverter size = TypeDescriptor.GetConverter(typeof(Size));
			String imageSize = InputUtil.Read(node, "imageSize", "-1, -1");
			// Parsed with the invariant culture, so a file written under one locale loads under
			// another; "-1, -1" is also the string Save compares against.
			ImageSize = (Size)size.ConvertFromString(
				null, CultureInfo.InvariantCulture, imageSize);

			string align = InputUtil.Read(node, "imageAlign", string.Empty);
			// Enum.Parse here is case-sensitive and throws on an unknown name, so the XML must
			// carry the exact names that ToString wrote.
			if (align.Length > 0) ImageAlign = (InputImageAlignment)Enum.Parse(typeof(InputImageAlignment), align);
			else ImageAlign = InputImageAlignment.MiddleCenter;

			string imageScaling = InputUtil.Read(node, "imageScaling", string.Empty);
			if (imageScaling.Length > 0) ImageScaling = (InputImageScaling)Enum.Parse(typeof(InputImageScaling), imageScaling);
			else ImageScaling = InputImageScaling.Scale;

			PositionWidth = InputUtil.Read(node, "positionWidth", 50);

			string textAlign = InputUtil.Read(node, "textAlign", string.Empty);
			if (textAlign.Length > 0) TextAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), textAlign);
			else TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

			string countLabelFormat = InputUtil.Read(node, "countLabelFormat", string.Empty);
			// A missing or empty format falls back to the default; a non-empty format without {0}
			// makes the setter throw and stops the load.
			if (countLabelFormat.Length > 0) CountLabelFormat = countLabelFormat;
			else ResetCountLabelFormat();

			string wrongPositionErrorText = InputUtil.Read(node, "wrongPositionErrorText", string.Empty);
			// A text without {0} is ignored by the setter, which leaves the panel's current text
			// rather than the default.
			if (wrongPositionErrorText.Length > 0) WrongPositionErrorText = wrongPositionErrorText;
			else ResetWrongPositionErrorText();

			MoveButtonPressDelay = InputUtil.Read(node, "moveButtonPressDelay", 500);
			MoveButtonPressInterval = InputUtil.Read(node, "moveButtonPressInterval", 150);

			// Tooltips and images are always assigned, so a missing attribute overwrites what was
			// set before loading; missing tooltips become empty rather than the captions of a new
			// item.
			MoveFirstToolTip = InputUtil.Read(node, "moveFirstToolTip", string.Empty);
			MovePreviousToolTip = InputUtil.Read(node, "movePreviousToolTip", string.Empty);
			MoveNextToolTip = InputUtil.Read(node, "moveNextToolTip", string.Empty);
			MoveLastToolTip = InputUtil.Read(node, "moveLastToolTip", string.Empty);
			AddNewToolTip = InputUtil.Read(node, "addNewToolTip", string.Empty);
			DeleteToolTip = InputUtil.Read(node, "deleteToolTip", string.Empty);
			EditToolTip = InputUtil.Read(node, "editToolTip", string.Empty);
			ApplyToolTip = InputUtil.Read(node, "applyToolTip", string.Empty);
			CancelToolTip = InputUtil.Read(node, "cancelToolTip", string.Empty);
			SaveToolTip = InputUtil.Read(node, "saveToolTip", string.Empty);
			ReloadToolTip = InputUtil.Read(node, "reloadToolTip", string.Empty);

			MoveFirstImage = InputUtil.ReadImage(node, "moveFirstImage");
			MovePreviousImage = InputUtil.ReadImage(node, "movePreviousImage");
			MoveNextImage = InputUtil.ReadImage(node, "moveNextImage");
			MoveLastImage = InputUtil.ReadImage(node, "moveLastImage");
			AddNewImage = InputUtil.ReadImage(node, "addNewImage");
			DeleteImage = InputUtil.ReadImage(node, "deleteImage");
			EditImage = InputUtil.ReadImage(node, "editImage");
			ApplyImage = InputUtil.ReadImage(node, "applyImage");
			CancelImage = InputUtil.ReadImage(node, "cancelImage");
			SaveImage = InputUtil.ReadImage(node, "saveImage");
			ReloadImage = InputUtil.ReadImage(node, "reloadImage");
		}
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("dataNavigator");

			WriteAttributes(writer, PanelFlags.NoText | PanelFlags.NoDisableOnNoData);

			TypeConverter Cvt;
			// Each optional value is written only when it differs from the default that Load
			// assumes for a missing attribute.
			if (NavigatorItems != InputNavigatorItems.All)
			{
				Cvt = TypeDescriptor.GetConverter(typeof(InputNavigatorItems));
				writer.WriteAttributeString("navigatorItems", Cvt.ConvertToString(
					null, CultureInfo.InvariantCulture, NavigatorItems));
			}

			InputUtil.Write(writer, "showEditButton", ShowEditButton, false);
			InputUtil.Write(writer, "showSaveButton", ShowSaveButton, false);
			InputUtil.Write(writer, "showReloadButton", ShowReloadButton, false);

			Cvt = TypeDescriptor.GetConverter(typeof(Size));
			string strImageSize = Cvt.ConvertToString(null, CultureInfo.InvariantCulture, ImageSize);
			// The converted text is compared with "-1, -1", the same string Load uses as its
			// default.
			InputUtil.Write(writer, "imageSize", strImageSize, "-1, -1");

			if (ImageAlign != InputImageAlignment.MiddleCenter) writer.WriteAttributeString("imageAlign", ImageAlign.ToString());
			if (ImageScaling != InputImageScaling.Scale) writer.WriteAttributeString("imageScaling", ImageScaling.ToString());

			InputUtil.Write(writer, "positionWidth", PositionWidth, 50);

			if (TextAlign != System.Windows.Forms.HorizontalAlignment.Left) writer.WriteAttributeString("textAlign", TextAlign.ToString());

			// Reuses the designer's ShouldSerialize checks, so the comparison with each default is
			// made in one place.
			if (ShouldSerializeCountLabelFormat()) writer.WriteAttributeString("countLabelFormat", CountLabelFormat);
			if (ShouldSerializeWrongPositionErrorText()) writer.WriteAttributeString("wrongPositionErrorText", WrongPositionErrorText);

			InputUtil.Write(writer, "moveButtonPressDelay", MoveButtonPressDelay, 500);
			InputUtil.Write(writer, "moveButtonPressInterval", MoveButtonPressInterval, 150);

			InputUtil.Write(writer, "moveFirstToolTip", MoveFirstToolTip, string.Empty);
			InputUtil.Write(writer, "movePreviousToolTip", MovePreviousToolTip, string.Empty);
			InputUtil.Write(writer, "moveNextToolTip", MoveNextToolTip, string.Empty);
			InputUtil.Write(writer, "moveLastToolTip", MoveLastToolTip, string.Empty);
			InputUtil.Write(writer, "addNewToolTip", AddNewToolTip, string.Empty);
			InputUtil.Write(writer, "deleteToolTip", DeleteToolTip, string.Empty);
			InputUtil.Write(writer, "editToolTip", EditToolTip, string.Empty);
			InputUtil.Write(writer, "applyToolTip", ApplyToolTip, string.Empty);
			InputUtil.Write(writer, "cancelToolTip", CancelToolTip, string.Empty);
			InputUtil.Write(writer, "saveToolTip", SaveToolTip, string.Empty);
			InputUtil.Write(writer, "reloadToolTip", ReloadToolTip, string.Empty);

			InputUtil.WriteImage(writer, "moveFirstImage", MoveFirstImage);
			InputUtil.WriteImage(writer, "movePreviousImage", MovePreviousImage);
			InputUtil.WriteImage(writer, "moveNextImage", MoveNextImage);
			InputUtil.WriteImage(writer, "moveLastImage", MoveLastImage);
			InputUtil.WriteImage(writer, "addNewImage", AddNewImage);
			InputUtil.WriteImage(writer, "deleteImage", DeleteImage);
			InputUtil.WriteImage(writer, "editImage", EditImage);
			InputUtil.WriteImage(writer, "applyImage", ApplyImage);
			InputUtil.WriteImage(writer, "cancelImage", CancelImage);
			InputUtil.WriteImage(writer, "saveImage", SaveImage);
			InputUtil.WriteImage(writer, "reloadImage", ReloadImage);

			writer.WriteEndElement();
		}
	}
	#endregion
}
