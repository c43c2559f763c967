/*
 * Declares separate enums naming the wizard's buttons, folders, form and label texts, messages,
 * steps and exception kinds.
 */
namespace QCImportWizard.TipoMensagens
{
    internal enum Buttons { Next, Back, Cancel, Finish };
    internal enum Folders { All, Imported, Components, Wires, Cables };
    internal enum Forms { Title };
    internal enum Labels { SelectPackage, Description, Name, Manufacturer, SelectSymbols, SelectStandard, Importing, SelectLanguage };
    internal enum Messages { CancelConfirm, Canceled, Finished };
    /// <summary>
    /// Matches Telas member for member, so the underlying integer values of screens and steps line
    /// up.
    /// </summary>
    internal enum Steps { Start, BrowsePackage, InfoPackage, SelectItems, SelectStandard, ImportingItems, FinishedSuccess };
    internal enum Text { Title, Subtitle };
    internal enum enExceptions { QCNotFound, GeneralError, InvalidPackage, XmlInvalid, InvalidDatabase };
}
