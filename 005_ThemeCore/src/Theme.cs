/*
 * Supplies WPF resource keys for a shared theme: each static property builds a
 * ComponentResourceKey that pairs typeof(Theme) with a fixed string id. Callers use these keys to
 * find brushes, font settings, images, styles, templates and document layouts in resource
 * dictionaries. No value is cached, so every get builds a new key. Lookups still match because
 * ComponentResourceKey compares and hashes by its type and its id, not by reference. The class
 * holds no state and needs no call order. A key resolves only where some dictionary declares an
 * entry with the same type and id, so every entry here depends on a matching declaration
 * elsewhere.
 */
namespace ThemeCore {
	using System.Windows;

	/// <summary>
	/// The class is static, so it cannot be instantiated. XAML reaches its members through
	/// x:Static, and code reads them as ordinary static properties. Each property is a getter only,
	/// so callers cannot replace a key at run time.
	/// </summary>
	public static class Theme {
		#region CornerRadius

		/// <summary>
		/// Only the string id and typeof(Theme) take part in matching; the property name does not.
		/// Renaming a property keeps lookups working, but changing the quoted id breaks any
		/// dictionary entry or reference that spells the old id out literally. The id match is
		/// case-sensitive, so "cornerradius" would be a different key.
		/// </summary>
		public static ComponentResourceKey CornerRadius {
			// A new key object is built on every read. For example,
			// Theme.CornerRadius.Equals(Theme.CornerRadius) is true while ReferenceEquals on the
			// two results is false. Code that compares these keys by reference would therefore
			// never match.
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadius" ); }
		}

		/// <summary>
		/// The corner-specific keys are independent dictionary entries. Nothing here ties
		/// CornerRadiusLeft to the corner keys or to CornerRadius, so each needs its own declared
		/// value.
		/// </summary>
		public static ComponentResourceKey CornerRadiusLeft {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadiusLeft" ); }
		}

		public static ComponentResourceKey CornerRadiusRight {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadiusRight" ); }
		}

		/// <summary>
		/// The key does not record what kind of object its entry holds. Whatever is stored under
		/// this id is returned as is, and assigning it to a CornerRadius property fails if it is
		/// some other type.
		/// </summary>
		public static ComponentResourceKey CornerRadiusTopLeft {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadiusTopLeft" ); }
		}

		public static ComponentResourceKey CornerRadiusTopRight {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadiusTopRight" ); }
		}

		public static ComponentResourceKey CornerRadiusBottomRight {
			// ComponentResourceKey written without System.Windows is the same type as the fully
			// qualified form, through the using directive at the top of the namespace. Both
			// spellings produce equal keys for equal ids.
			get { return new ComponentResourceKey( typeof( Theme ), "CornerRadiusBottomRight" ); }
		}

		public static ComponentResourceKey CornerRadiusBottomLeft {
			get { return new ComponentResourceKey( typeof( Theme ), "CornerRadiusBottomLeft" ); }
		}

		/// <summary>
		/// Lookup falls back through element, application and theme dictionaries. A StaticResource
		/// reference to a missing key throws when the XAML loads, while a DynamicResource reference
		/// leaves the property at its previous or default value.
		/// </summary>
		public static ComponentResourceKey CornerRadiusBottom {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CornerRadiusBottom" ); }
		}

		#endregion

		#region BackBrush

		/// <summary>
		/// Every brush key follows the same pattern: typeof(Theme) plus an id equal to the property
		/// name. Because the key's Assembly is the assembly containing Theme, keys with equal ids
		/// from different types or assemblies never collide with these.
		/// </summary>
		public static ComponentResourceKey BackBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackBrush" ); }
		}

		#endregion

		#region BackTextBrush

		/// <summary>
		/// Text colour keys come in separate Back and Fore entries. Pairing a background with a
		/// readable foreground depends on the values declared under both ids, not on anything
		/// enforced here.
		/// </summary>
		public static ComponentResourceKey BackTextBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackTextBrush" ); }
		}

		#endregion

		#region BackTextDisabled

		/// <summary>
		/// The disabled, highlight and focused variants are plain keys with no state logic.
		/// Switching between them for a control's state is left to whatever style or trigger looks
		/// them up.
		/// </summary>
		public static ComponentResourceKey BackTextDisabledBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackTextDisabledBrush" ); }
		}

		#endregion

		#region ForeTextDisabled

		public static ComponentResourceKey ForeTextDisabledBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ForeTextDisabledBrush" ); }
		}

		#endregion

		#region BackTextHighlight

		/// <summary>
		/// The highlight keys for background and foreground are separate ids, so changing one id
		/// leaves the other lookup intact.
		/// </summary>
		public static ComponentResourceKey BackTextHighlightBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackTextHighlightBrush" ); }
		}

		#endregion

		#region ForeTextHighlight

		public static ComponentResourceKey ForeTextHighlightBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ForeTextHighlightBrush" ); }
		}

		#endregion

		#region BackTextFocused

		public static ComponentResourceKey BackTextFocusedBrush {
			// The short type name here resolves to System.Windows.ComponentResourceKey, so this
			// key behaves exactly like its fully qualified neighbours.
			get { return new ComponentResourceKey( typeof( Theme ), "BackTextFocusedBrush" ); }
		}

		#endregion

		#region BorderBrush

		/// <summary>
		/// BorderBrush is a distinct id from DarkBorderBrush, MenuBorderBrush, HeaderBorderBrush
		/// and FooterPanelBorderBrush, and each resolves to its own entry.
		/// </summary>
		public static ComponentResourceKey BorderBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BorderBrush" ); }
		}

		#endregion

		#region LightForeBrush

		public static ComponentResourceKey LightForeBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "LightForeBrush" ); }
		}

		#endregion

		#region ForeBrush

		public static ComponentResourceKey ForeBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ForeBrush" ); }
		}

		#endregion

		#region DarkBackBrush

		/// <summary>
		/// The Dark keys are separate ids, not computed variants of BackBrush, BorderBrush or
		/// ForeBrush. Any darkening must already be present in the declared values.
		/// </summary>
		public static ComponentResourceKey DarkBackBrush {
			get { return new ComponentResourceKey( typeof( Theme ), "DarkBackBrush" ); }
		}

		#endregion

		#region DarkBorderBrush

		public static ComponentResourceKey DarkBorderBrush {
			get { return new ComponentResourceKey( typeof( Theme ), "DarkBorderBrush" ); }
		}

		#endregion

		#region DarkForeBrush

		public static ComponentResourceKey DarkForeBrush {
			get { return new ComponentResourceKey( typeof( Theme ), "DarkForeBrush" ); }
		}

		#endregion

		#region FooterPanelBorderBrush

		/// <summary>
		/// The footer panel border and back keys are split across two regions, but they are
		/// ordinary keys. The order of regions has no effect on lookup.
		/// </summary>
		public static ComponentResourceKey FooterPanelBorderBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FooterPanelBorderBrush" ); }
		}

		#endregion

		#region MenuBorderBrush

		public static ComponentResourceKey MenuBorderBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "MenuBorderBrush" ); }
		}

		#endregion

		#region HyperlinkOverBrush

		public static ComponentResourceKey HyperlinkOverBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "HyperlinkOverBrush" ); }
		}

		#endregion

		#region BackInverseBrush

		/// <summary>
		/// The inverse pair is read through two keys; swapping colours happens only if the declared
		/// values are swapped, since these getters return fixed ids.
		/// </summary>
		public static ComponentResourceKey BackInverseBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackInverseBrush" ); }
		}

		#endregion

		#region ForeInverseBrush

		public static ComponentResourceKey ForeInverseBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ForeInverseBrush" ); }
		}

		#endregion

		#region AltForeBrush

		public static ComponentResourceKey AltForeBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltForeBrush" ); }
		}

		#endregion

		#region AltSubHeaderForeBrush

		public static ComponentResourceKey AltSubHeaderForeBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltSubHeaderForeBrush" ); }
		}

		#endregion

		#region BackGridBrush

		/// <summary>
		/// Each getter's id string equals its property name. Keeping that match lets a maintainer
		/// find the dictionary entry by searching for the property name.
		/// </summary>
		public static ComponentResourceKey BackGridBrush {
			get { return new ComponentResourceKey( typeof( Theme ), "BackGridBrush" ); }
		}

		#endregion

		#region GlyphBrush

		public static ComponentResourceKey GlyphBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "GlyphBrush" ); }
		}

		#endregion

		#region GlyphBrushDisabled

		public static ComponentResourceKey GlyphBrushDisabled {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "GlyphBrushDisabled" ); }
		}

		#endregion

		#region ErrorBrush

		/// <summary>
		/// The error, success and warning brush keys are three distinct ids. A lookup for one never
		/// falls back to another when its entry is missing.
		/// </summary>
		public static ComponentResourceKey ErrorBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ErrorBrush" ); }
		}

		#endregion

		#region SuccessBrush

		public static ComponentResourceKey SuccessBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "SuccessBrush" ); }
		}

		#endregion

		#region WarningBrush
		public static ComponentResourceKey WarningBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WarningBrush" ); }
		}
		#endregion

		#region FooterPanelBackBrush

		public static ComponentResourceKey FooterPanelBackBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FooterPanelBackBrush" ); }
		}

		#endregion

		#region HeaderBackBrush

		public static ComponentResourceKey HeaderBackBrush {
			get { return new ComponentResourceKey( typeof( Theme ), "HeaderBackBrush" ); }
		}

		#endregion

		#region HeaderBorderBrush

		public static ComponentResourceKey HeaderBorderBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "HeaderBorderBrush" ); }
		}

		#endregion

		#region CatchyImageBrush

		/// <summary>
		/// The id "CatchyImageBrush" is used exactly as written, and the dictionary entry must use
		/// the same spelling.
		/// </summary>
		public static ComponentResourceKey CatchyImageBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CatchyImageBrush" ); }
		}

		#endregion

		#region MenuBackgroundBrush

		public static ComponentResourceKey MenuBackgroundBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "MenuBackgroundBrush" ); }
		}

		#endregion

		#region TabItemBackBrush

		public static ComponentResourceKey TabItemBackBrush {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "TabItemBackBrush" ); }
		}

		#endregion

		#region LabelFontFamily

		/// <summary>
		/// Font family and font size keys share the same mechanism as brush keys. A value stored
		/// under a FontFamily id must be a FontFamily, and one under a size id must be a double,
		/// when assigned to the matching WPF property. Otherwise the assignment fails when applied.
		/// </summary>
		public static ComponentResourceKey LabelFontFamily {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "LabelFontFamily" ); }
		}

		#endregion

		#region LabelFontSize

		/// <summary>
		/// LabelFontSize, HeaderFontSize and GroupBoxFontSize are independent entries. Scaling one
		/// in the dictionary does not change the others, because no relation between them is
		/// computed here.
		/// </summary>
		public static ComponentResourceKey LabelFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "LabelFontSize" ); }
		}

		#endregion

		#region HeaderFontSize

		public static ComponentResourceKey HeaderFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "HeaderFontSize" ); }
		}

		#endregion

		#region GroupBoxFontSize

		public static ComponentResourceKey GroupBoxFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "GroupBoxFontSize" ); }
		}

		#endregion

		#region AltLabelFontFamily

		public static ComponentResourceKey AltLabelFontFamily {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltLabelFontFamily" ); }
		}

		#endregion

		#region AltHeaderFontSize

		public static ComponentResourceKey AltHeaderFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltHeaderFontSize" ); }
		}

		#endregion

		#region AltSubHeaderFontSize

		public static ComponentResourceKey AltSubHeaderFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltSubHeaderFontSize" ); }
		}

		#endregion

		#region TextBoxFontFamily

		/// <summary>
		/// The text box font keys sit apart from the label keys, so text boxes and labels can use
		/// different values under different ids.
		/// </summary>
		public static ComponentResourceKey TextBoxFontFamily {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "TextBoxFontFamily" ); }
		}

		#endregion

		#region TextBoxFontSize

		public static ComponentResourceKey TextBoxFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "TextBoxFontSize" ); }
		}

		#endregion

		#region TextBoxSmallFontSize

		public static ComponentResourceKey TextBoxSmallFontSize {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "TextBoxSmallFontSize" ); }
		}

		#endregion

		#region LoaderImage

		/// <summary>
		/// The image keys return ids only. The loaded object is whatever the dictionary declares
		/// under each id, and the key does not enforce an image type.
		/// </summary>
		public static ComponentResourceKey LoaderImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "LoaderImage" ); }
		}

		#endregion

		#region ValidationErrorImage

		public static ComponentResourceKey ValidationErrorImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ValidationErrorImage" ); }
		}

		#endregion

		#region ApplyCommandImage

		/// <summary>
		/// The command image keys form a run of ids ending in "CommandImage". A new one follows the
		/// same form: a getter returning a ComponentResourceKey with typeof(Theme) and a unique id.
		/// </summary>
		public static ComponentResourceKey ApplyCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ApplyCommandImage" ); }
		}

		#endregion

		#region BackupCommandImage

		public static ComponentResourceKey BackupCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BackupCommandImage" ); }
		}

		#endregion

		#region DeleteCommandImage

		public static ComponentResourceKey DeleteCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DeleteCommandImage" ); }
		}

		#endregion

		#region DeselectAllCommandImage

		public static ComponentResourceKey DeselectAllCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DeselectAllCommandImage" ); }
		}

		#endregion

		#region ExportCDRCommandImage

		/// <summary>
		/// ExportCDRCommandImage and ExportCommandImage are different ids. A lookup for one never
		/// returns the other's entry.
		/// </summary>
		public static ComponentResourceKey ExportCDRCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ExportCDRCommandImage" ); }
		}

		#endregion

		#region ExportCommandImage

		public static ComponentResourceKey ExportCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ExportCommandImage" ); }
		}

		#endregion

		#region ImportCommandImage

		public static ComponentResourceKey ImportCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ImportCommandImage" ); }
		}

		#endregion

		#region NewCommandImage

		public static ComponentResourceKey NewCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "NewCommandImage" ); }
		}

		#endregion

		#region RenameCommandImage

		public static ComponentResourceKey RenameCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "RenameCommandImage" ); }
		}

		#endregion

		#region SelectAllCommandImage

		public static ComponentResourceKey SelectAllCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "SelectAllCommandImage" ); }
		}

		#endregion

		#region ToolsCommandImage

		public static ComponentResourceKey ToolsCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ToolsCommandImage" ); }
		}

		#endregion

		#region UnPackageCommandImage

		public static ComponentResourceKey UnPackageCommandImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "UnPackageCommandImage" ); }
		}

		#endregion

		#region WritingImage

		public static ComponentResourceKey WritingImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WritingImage" ); }
		}

		#endregion

		#region GenderMaleImage

		/// <summary>
		/// The two gender image keys are separate ids with no shared fallback.
		/// </summary>
		public static ComponentResourceKey GenderMaleImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "GenderMaleImage" ); }
		}

		#endregion

		#region GenderFemaleImage

		public static ComponentResourceKey GenderFemaleImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "GenderFemaleImage" ); }
		}
		#endregion
		#region AutoUpdateImage

		public static ComponentResourceKey AutoUpdateImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AutoUpdateImage" ); }
		}

		#endregion

		#region CopyImage

		public static ComponentResourceKey CopyImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "CopyImage" ); }
		}

		#endregion

		#region ExcelImage

		public static ComponentResourceKey ExcelImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ExcelImage" ); }
		}

		#endregion

		#region LoadImage

		public static ComponentResourceKey LoadImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "LoadImage" ); }
		}

		#endregion

		#region PreviewImage

		public static ComponentResourceKey PreviewImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PreviewImage" ); }
		}

		#endregion

		#region PrintImage

		/// <summary>
		/// The print, preview, zoom and page image keys are plain ids. Whatever pairs them with
		/// commands or buttons does so outside this class.
		/// </summary>
		public static ComponentResourceKey PrintImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PrintImage" ); }
		}

		#endregion

		#region SaveImage

		public static ComponentResourceKey SaveImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "SaveImage" ); }
		}

		#endregion

		#region ZoomInImage

		public static ComponentResourceKey ZoomInImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ZoomInImage" ); }
		}

		#endregion

		#region ZoomOutImage

		public static ComponentResourceKey ZoomOutImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ZoomOutImage" ); }
		}

		#endregion

		#region PageActualImage

		/// <summary>
		/// PageActualImage, PageWidthImage, PageOneImage and PageTwoImage are four independent
		/// keys, and each needs its own dictionary entry to resolve.
		/// </summary>
		public static ComponentResourceKey PageActualImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageActualImage" ); }
		}

		#endregion

		#region PageWidthImage

		public static ComponentResourceKey PageWidthImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageWidthImage" ); }
		}

		#endregion

		#region PageOneImage

		public static ComponentResourceKey PageOneImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageOneImage" ); }
		}

		#endregion

		#region PageTwoImage

		public static ComponentResourceKey PageTwoImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageTwoImage" ); }
		}

		#endregion

		#region WarningImage
		public static ComponentResourceKey WarningImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WarningImage" ); }
		}

		#endregion

		#region BookImage

		public static ComponentResourceKey BookImage {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "BookImage" ); }
		}
		#endregion

		#region FlatButton

		/// <summary>
		/// Style keys such as FlatButton are not implicit styles, because an implicit style is
		/// keyed by its target Type and this key is a ComponentResourceKey. An element gets this
		/// style only when it references the key explicitly, for example Style="{StaticResource
		/// {x:Static ...FlatButton}}".
		/// </summary>
		public static ComponentResourceKey FlatButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FlatButton" ); }
		}

		#endregion
		#region MenuButton

		public static ComponentResourceKey MenuButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "MenuButton" ); }
		}
		#endregion
		#region HyperlinkButton

		public static ComponentResourceKey HyperlinkButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "HyperlinkButton" ); }
		}

		#endregion
		#region WarningButton
		public static ComponentResourceKey WarningButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WarningButton" ); }
		}
		#endregion

		#region DarkLabel

		/// <summary>
		/// The label style keys are distinct ids. RequiredLabel, HeaderLabel and the Alt variants
		/// each resolve to their own declared style, with no inheritance computed here.
		/// </summary>
		public static ComponentResourceKey DarkLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DarkLabel" ); }
		}

		#endregion

		#region RequiredLabel

		public static ComponentResourceKey RequiredLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "RequiredLabel" ); }
		}

		#endregion

		#region HeaderLabel

		public static ComponentResourceKey HeaderLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "HeaderLabel" ); }
		}

		#endregion

		#region SeparatorLabel

		public static ComponentResourceKey SeparatorLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "SeparatorLabel" ); }
		}

		#endregion

		#region AltLabel

		public static ComponentResourceKey AltLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltLabel" ); }
		}

		#endregion

		#region AltHeaderLabel

		public static ComponentResourceKey AltHeaderLabel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "AltHeaderLabel" ); }
		}

		#endregion
		#region AltSubHeaderLabel

		public static ComponentResourceKey AltSubHeaderLabel {
			get { return new ComponentResourceKey( typeof( Theme ), "AltSubHeaderLabel" ); }
		}

		#endregion

		#region InverseTextElement

		/// <summary>
		/// InverseTextElement is a key like any other. It carries no target type, so an element
		/// that uses the style must be compatible with whatever TargetType the declared style has.
		/// </summary>
		public static ComponentResourceKey InverseTextElement {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "InverseTextElement" ); }
		}

		#endregion

		#region FooterPanel

		public static ComponentResourceKey FooterPanel {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FooterPanel" ); }
		}
		#endregion

		#region ComboBoxLikeButtonStyle

		/// <summary>
		/// ComboBoxLikeButtonStyle is a separate id from ComboBoxLikeButtonTemplate and
		/// ComboBoxLikeButtonToggleButtonTemplate. A style that uses one of those templates must
		/// reference that template's key itself.
		/// </summary>
		public static ComponentResourceKey ComboBoxLikeButtonStyle {
			get { return new ComponentResourceKey( typeof( Theme ), "ComboBoxLikeButtonStyle" ); }
		}
		#endregion

		#region ComboTextBox

		public static ComponentResourceKey ComboTextBox {
			get { return new ComponentResourceKey( typeof( Theme ), "ComboTextBox" ); }
		}

		#endregion
		#region WatermarkTextBox

		/// <summary>
		/// WatermarkTextBox, like the other style keys here, applies only where it is referenced
		/// explicitly.
		/// </summary>
		public static ComponentResourceKey WatermarkTextBox {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WatermarkTextBox" ); }
		}

		#endregion

		#region SimpleDataGrid

		/// <summary>
		/// The SimpleDataGrid and ViewDataGrid keys differ only by id, so each grid style can
		/// change independently.
		/// </summary>
		public static ComponentResourceKey SimpleDataGrid {
			get { return new ComponentResourceKey( typeof( Theme ), "SimpleDataGrid" ); }
		}

		#endregion
		#region ViewDataGrid

		public static ComponentResourceKey ViewDataGrid {
			get { return new ComponentResourceKey( typeof( Theme ), "ViewDataGrid" ); }
		}

		#endregion

		#region GridViewHeaderStyle

		public static ComponentResourceKey GridViewHeaderStyle {
			get { return new ComponentResourceKey( typeof( Theme ), "GridViewHeaderStyle" ); }
		}

		#endregion

		#region FlowDocumentA4

		/// <summary>
		/// The four FlowDocumentA4 keys differ only by their id suffixes: none, Landscape,
		/// NoPadding and LandscapeNoPadding. Each needs its own entry, and changing one id does not
		/// affect the others or FlowReportA4.
		/// </summary>
		public static ComponentResourceKey FlowDocumentA4 {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FlowDocumentA4" ); }
		}

		#endregion
		#region FlowDocumentA4Landscape
		public static ComponentResourceKey FlowDocumentA4Landscape {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FlowDocumentA4Landscape" ); }
		}
		#endregion
		#region FlowDocumentA4NoPadding

		public static ComponentResourceKey FlowDocumentA4NoPadding {
			get { return new ComponentResourceKey( typeof( Theme ), "FlowDocumentA4NoPadding" ); }
		}

		#endregion
		#region FlowDocumentA4LandscapeNoPadding

		public static ComponentResourceKey FlowDocumentA4LandscapeNoPadding {
			get { return new ComponentResourceKey( typeof( Theme ), "FlowDocumentA4LandscapeNoPadding" ); }
		}

		#endregion

		#region FlowReportA4

		public static ComponentResourceKey FlowReportA4 {
			get { return new ComponentResourceKey( typeof( Theme ), "FlowReportA4" ); }
		}

		#endregion

		#region DataTable

		/// <summary>
		/// The DataTable, DataTableCell, DataTableRow and DataTableHeaderRow keys are independent.
		/// Nothing here links a row style to its table or cell style.
		/// </summary>
		public static ComponentResourceKey DataTable {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DataTable" ); }
		}

		#endregion
		#region DataTableCell

		public static ComponentResourceKey DataTableCell {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DataTableCell" ); }
		}

		#endregion
		#region DataTableRow

		public static ComponentResourceKey DataTableRow {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DataTableRow" ); }
		}

		#endregion
		#region DataTableHeaderRow

		public static ComponentResourceKey DataTableHeaderRow {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "DataTableHeaderRow" ); }
		}

		#endregion

		#region ButtonTemplate

		/// <summary>
		/// Template keys are ordinary ComponentResourceKeys. A control picks up one of these
		/// templates only when its Template property or a style setter refers to the key, and the
		/// stored value must be a template matching that control's type.
		/// </summary>
		public static ComponentResourceKey ButtonTemplate {
			get { return new ComponentResourceKey( typeof( Theme ), "ButtonTemplate" ); }
		}

		#endregion

		#region FlatButtonTemplate

		public static ComponentResourceKey FlatButtonTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "FlatButtonTemplate" ); }
		}

		#endregion

		#region WarningButtonTemplate
		public static ComponentResourceKey WarningButtonTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "WarningButtonTemplate" ); }
		}
		#endregion

		#region ComboBoxTemplate

		/// <summary>
		/// The combo box template family has five related ids: ComboBoxTemplate,
		/// ComboBoxTextBoxTemplate, ComboBoxToggleButtonTemplate,
		/// ComboBoxLikeButtonToggleButtonTemplate and ComboBoxLikeButtonTemplate. Any composition
		/// between them happens in the declared templates, not in these getters.
		/// </summary>
		public static ComponentResourceKey ComboBoxTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ComboBoxTemplate" ); }
		}

		#endregion
		#region ComboBoxTextBoxTemplate

		public static ComponentResourceKey ComboBoxTextBoxTemplate {
			get { return new ComponentResourceKey( typeof( Theme ), "ComboBoxTextBoxTemplate" ); }
		}

		#endregion
		#region ComboBoxToggleButtonTemplate

		public static ComponentResourceKey ComboBoxToggleButtonTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ComboBoxToggleButtonTemplate" ); }
		}

		#endregion
		#region ComboBoxLikeButtonToggleButtonTemplate

		public static ComponentResourceKey ComboBoxLikeButtonToggleButtonTemplate {
			get { return new ComponentResourceKey( typeof( Theme ), "ComboBoxLikeButtonToggleButtonTemplate" ); }
		}

		#endregion

		#region ComboBoxLikeButtonTemplate

		public static ComponentResourceKey ComboBoxLikeButtonTemplate {
			get { return new ComponentResourceKey( typeof( Theme ), "ComboBoxLikeButtonTemplate" ); }
		}

		#endregion

		#region ClearButton

		/// <summary>
		/// ClearButton and DictionaryClearButton are separate ids, so they can be styled
		/// differently. A missing entry for one is not covered by the other.
		/// </summary>
		public static ComponentResourceKey ClearButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ClearButton" ); }
		}

		#endregion
		#region DatePickerButton

		public static ComponentResourceKey DatePickerButton {
			get { return new ComponentResourceKey( typeof( Theme ), "DatePickerButton" ); }
		}

		#endregion
		#region DictionaryButton

		public static ComponentResourceKey DictionaryButton {
			get { return new ComponentResourceKey( typeof( Theme ), "DictionaryButton" ); }
		}

		#endregion
		#region DictionaryClearButton

		public static ComponentResourceKey DictionaryClearButton {
			get { return new ComponentResourceKey( typeof( Theme ), "DictionaryClearButton" ); }
		}

		#endregion

		#region ExpanderToggleButtonTemplate

		public static ComponentResourceKey ExpanderToggleButtonTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ExpanderToggleButtonTemplate" ); }
		}

		#endregion

		#region Left and Right buttons

		/// <summary>
		/// The navigation button keys come in base and side-specific forms, such as PageButton,
		/// PageButtonLeft and PageButtonRight. Each form is a separate id with its own entry.
		/// NextButton has only a Right variant and PreviousButton only a Left variant in this
		/// group.
		/// </summary>
		public static ComponentResourceKey NextButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "NextButton" ); }
		}

		public static ComponentResourceKey NextButtonRight {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "NextButtonRight" ); }
		}

		public static ComponentResourceKey PageButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageButton" ); }
		}

		public static ComponentResourceKey PageButtonLeft {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageButtonLeft" ); }
		}

		public static ComponentResourceKey PageButtonRight {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageButtonRight" ); }
		}

		public static ComponentResourceKey PageNavButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageNavButton" ); }
		}

		public static ComponentResourceKey PageNavButtonLeft {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageNavButtonLeft" ); }
		}

		public static ComponentResourceKey PageNavButtonRight {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PageNavButtonRight" ); }
		}

		public static ComponentResourceKey PreviousButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PreviousButton" ); }
		}

		public static ComponentResourceKey PreviousButtonLeft {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "PreviousButtonLeft" ); }
		}

		#endregion
		#region RepeatButtonUp

		/// <summary>
		/// RepeatButtonUp and RepeatButtonDown are separate keys, and the up or down direction
		/// exists only in the values declared under each id.
		/// </summary>
		public static ComponentResourceKey RepeatButtonUp {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "RepeatButtonUp" ); }
		}

		#endregion
		#region RepeatButtonDown

		public static ComponentResourceKey RepeatButtonDown {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "RepeatButtonDown" ); }
		}

		#endregion
		#region ScrollBarLineButton

		public static ComponentResourceKey ScrollBarLineButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ScrollBarLineButton" ); }
		}

		#endregion
		#region SearchButton

		public static ComponentResourceKey SearchButton {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "SearchButton" ); }
		}

		#endregion
		#region ValidationErrorTemplate

		/// <summary>
		/// The four validation template keys are distinct ids. A control that uses one picks up
		/// only that entry, with no fallback to ValidationErrorTemplate when a more specific entry
		/// is missing.
		/// </summary>
		public static ComponentResourceKey ValidationErrorTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ValidationErrorTemplate" ); }
		}

		#endregion
		#region ValidationComboErrorTemplate

		public static ComponentResourceKey ValidationComboErrorTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ValidationComboErrorTemplate" ); }
		}

		#endregion
		#region ValidationNoteTemplate

		public static ComponentResourceKey ValidationNoteTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ValidationNoteTemplate" ); }
		}

		#endregion
		#region ValidationToolTipTemplate

		public static ComponentResourceKey ValidationToolTipTemplate {
			get { return new System.Windows.ComponentResourceKey( typeof( Theme ), "ValidationToolTipTemplate" ); }
		}

		#endregion

		#region SupportWindowTemplate

		/// <summary>
		/// SupportWindowTemplate is the last key and follows the same pattern. Adding a key means
		/// adding one more getter with a unique id and declaring a matching entry in a dictionary.
		/// </summary>
		public static ComponentResourceKey SupportWindowTemplate {
			get { return new ComponentResourceKey( typeof( Theme ), "SupportWindowTemplate" ); }
		}

		#endregion
	}
}
