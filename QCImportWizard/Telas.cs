/*
 * Declares wizard screen identifiers and the folder-or-component item kind.
 */
namespace QCImportWizard
{
    internal enum Telas { Inicio, EscolhaPacote, InfoPacote, EscolhaItens, EscolhaInfo, Importacao, Final };

    internal enum Tipo { Pasta, Componente };
}
