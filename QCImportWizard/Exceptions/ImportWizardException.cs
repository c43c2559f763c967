/*
 * Wizard exception hierarchy in which each subclass only fixes the TipoMensagens.enExceptions
 * value it carries. That value selects the text CMensagens.getMessage returns from the
 * "exceptions" section. Several subclasses share a value: both XML exceptions map to XmlInvalid,
 * both QC exceptions to QCNotFound, and the three package exceptions to InvalidPackage, so the
 * user sees the same text for each group. The public constructor uses GeneralError.
 */
using System;

namespace QCImportWizard.Exceptions
{
    class ImportWizardException : Exception
    {
        protected TipoMensagens.enExceptions tipo;

        public TipoMensagens.enExceptions Tipo
        {
            get { return tipo; }
        }

        /// <summary>
        /// Protected, so only subclasses choose a specific type.
        /// </summary>
        protected ImportWizardException(TipoMensagens.enExceptions pTipo)
        {
            tipo = pTipo;
        }
        public ImportWizardException()
        {
            tipo = TipoMensagens.enExceptions.GeneralError;
        }
    }
    class XmlIncorrectException : ImportWizardException
    {
        public XmlIncorrectException() : base(TipoMensagens.enExceptions.XmlInvalid) { }
    }
    class LanguageXmlNotFoundException : ImportWizardException
    {
        public LanguageXmlNotFoundException() : base(TipoMensagens.enExceptions.XmlInvalid) { }
    }
    class QcNotFoundException : ImportWizardException
    {
        public QcNotFoundException() : base(TipoMensagens.enExceptions.QCNotFound) { }
    }
    class RegistryNotLoadedException : ImportWizardException
    {
        public RegistryNotLoadedException() : base(TipoMensagens.enExceptions.QCNotFound) { }
    }
    class InvalidDatabaseException : ImportWizardException
    {
        public InvalidDatabaseException() : base(TipoMensagens.enExceptions.InvalidDatabase) { }
    }
    class InvalidPackageException : ImportWizardException
    {
        public InvalidPackageException() : base(TipoMensagens.enExceptions.InvalidPackage) { }
    }
    class UnableUnzipFileException : ImportWizardException
    {
        public UnableUnzipFileException() : base(TipoMensagens.enExceptions.InvalidPackage) { }
    }
    class PackageNotLoadedException : ImportWizardException
    {
        public PackageNotLoadedException() : base(TipoMensagens.enExceptions.InvalidPackage) { }
    }
}
