/*
 * Wraps parsed inline content between an opening and a closing AnchorTag marker in the owner's
 * children, carrying the link's name, href and target.
 */
namespace Overlay.Framework.Html
{
	internal class AnchorElement : InlineElement
	{
		public AnchorElement(BlockElement owner, BoxStyle style) : base(owner, style)
		{
		}

		public override void ParseInline(HtmlReader reader)
		{
			AnchorTag tag = new AnchorTag();
			tag.IsForegroundOwnedByApp(true);
			tag.LoadBitmap((string)reader.GetAttributes()["name"]);
			tag.SetHref((string)reader.GetAttributes()["href"]);
			tag.LoadImage((string)reader.GetAttributes()["target"]);
			Owner.GetChildren().Add(tag);
			// The count after adding the opening tag is where the inline content starts; the loop
			// then enables hit testing on that content and on the closing copy.
			int index = Owner.GetChildren().Count;
			base.ParseInline(reader);

			int end = Owner.GetChildren().Count;
			tag = (AnchorTag)tag.Clone();
			tag.IsForegroundOwnedByApp(false);
			Owner.GetChildren().Add(tag);

			for (int i = index; i <= end; i++)
			{
				Owner.GetChildren().GetItem(i).SetHitTestEnabled(true);
			}
		}
	}
}
