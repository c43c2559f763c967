/*
 * Imports a package database of components into a target database under one chosen norma and
 * language. importaPacote drives the run. It sets an undo mark on the target, widens description
 * and property sizes, and reconciles relations. It then marks each chosen component along with its
 * parents, accessory components and contact base components, creates folders and components,
 * renames clashing drawings and copies them. Any exception rolls the target back to the undo mark
 * and surfaces as PackageNotLoadedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using QCImportWizard;
using QCImportWizard.Database;
using QCImportWizard.Exceptions;

namespace QCImportWizard
{
    class CImportador
    {
        /// <summary>
        /// Package drawings are read from folder 1 under the package data path, while the target
        /// side uses the chosen norma number as the folder name.
        /// </summary>
        private const string _caminhoBlocosPackage = "\\1\\BLOCOS\\";
        private CDatabaseQC _databasePack;
        private CDatabaseQC _databaseTarget;
        /// <summary>
        /// Used three ways: as the undo mark, as each imported component's Norma, and as the folder
        /// name under the target data path.
        /// </summary>
        private int _normaEscolhida;
        private int _langEscolhida;

        public CImportador(CDatabaseQC pDatabasePack, CDatabaseQC pDatabaseTarget, int pNormaEscolhida, int pLinguagemEscolhida)
        {
            _databasePack = pDatabasePack;
            _databaseTarget = pDatabaseTarget;
            _normaEscolhida = pNormaEscolhida;
            _langEscolhida = pLinguagemEscolhida;
        }
        public void importaPacote()
        {
            try
            {
                // The undo mark must be set before any change, since the catch block rolls the
                // target back to it.
                _databaseTarget.marcaUndoInicio(_normaEscolhida);
                redimensionaDescricoes();
                consistePropriedadesComps();
                consisteRelacoesComps();
                // Marking only adds flags: the components of a chosen component's accessories and
                // contacts, and all their ancestors, are flagged so that consisteComponentes later
                // creates them too.
                foreach (EComponente comp in _databasePack.Componentes.Values)
                {
                    if (comp.Marcado)
                    {
                        comp.Norma = _normaEscolhida;
                        checkItemParent(comp);
                        for (int i = 0; i < comp.getAcessoriosCount(); i++)
                        {
                            EAcessorio acessorio = comp.getAcessorio(i);
                            acessorio.Componente.Marcado = true;
                            checkItemParent(acessorio.Componente);
                        }
                        for (int i = 0; i < comp.getContatosCount(); i++)
                        {
                            EContato contato = comp.getContato(i);
                            contato.ComponenteBase.Marcado = true;
                            checkItemParent(contato.ComponenteBase);

                        }
                    }
                }
                // Folders are created before components, and drawings are renamed inside
                // consisteComponentes, so the listing below already sees the new file names.
                consistePastas();
                consisteComponentes();
                DirectoryInfo diFolderPackage = new DirectoryInfo(_databasePack.PathDados + _caminhoBlocosPackage);
                FileInfo[] files = diFolderPackage.GetFiles("*.dwg");
                foreach (FileInfo fi in files)
                {
                    // CopyTo without an overwrite flag throws when the destination exists, which
                    // lands in the catch block and undoes the import.
                    fi.CopyTo(_databaseTarget.PathDados + @"\" + _normaEscolhida + @"\BLOCOS\" + fi.Name);
                }
                // Reached only when every step above succeeded without an exception.
                _databaseTarget.efetuaModificacoes();
            }
            catch (Exception ex)
            {
                CLog.getInstance().writeLog("Erro ao importar. Stack Trace: " + ex.StackTrace);
                // Only the stack trace is logged; the caller receives a PackageNotLoadedException
                // instead of the original exception.
                _databaseTarget.efetuaUndo(_normaEscolhida);
                throw new PackageNotLoadedException();
            }
            CLog.getInstance().writeLog("Importado com sucesso!");
        }
        private void redimensionaDescricoes()
        {
            _databaseTarget.Modificadora.redimensionaDescricoes();
        }
        private void consistePastas()
        {
            checkTabelaBDMenus();
            consisteKeyPastas();
            _databaseTarget.Modificadora.criarPastas(_databasePack.Pastas, _langEscolhida);
        }
        private void checkTabelaBDMenus()
        {
            if (!_databaseTarget.temCampoMenuLang())
                _databaseTarget.Modificadora.criarMenuKeyLang();
        }
        /// <summary>
        /// Keys are shifted and drawings renamed before the marked components are collected, so
        /// creation uses the new keys and drawing names.
        /// </summary>
        private void consisteComponentes()
        {
            consisteKeyComps();
            renomeiaDwgs();
            List<EComponente> listaCompsCriar=new List<EComponente>();
            foreach (EComponente comp in _databasePack.Componentes.Values)
                if (comp.Marcado)
                    listaCompsCriar.Add(comp);
            _databaseTarget.Modificadora.criarComponentes(listaCompsCriar,_langEscolhida);
        }
        /// <summary>
        /// Walks up the Pai chain and flags each ancestor; the recursion stops at the first item
        /// whose Pai is null.
        /// </summary>
        private void checkItemParent(EItem pItem)
        {
            if (pItem.Pai != null)
            {
                pItem.Pai.Marcado = true;
                checkItemParent(pItem.Pai);
            }
        }
        private void consisteKeyComps()
        {
            // Renumbers package components starting one past the target's highest component key.
            _databasePack.mudaKeyComps(_databaseTarget.getLastKeyComp()+1);
        }
        private void consisteKeyPastas()
        {
            // Folders are renumbered from the same starting value, one past the target's last
            // component key.
            _databasePack.mudaKeyPastas(_databaseTarget.getLastKeyComp() + 1);
        }
        
        /// <summary>
        /// This works in two passes. The first picks new names for package drawings that clash with
        /// a target drawing, or that meet an over-long target name when the package name lacks the
        /// Z_QC_ prefix. The second renames the files and updates the component references. Throws
        /// when the target BLOCOS folder is missing or a file can't be renamed, which rolls the
        /// import back.
        /// </summary>
        private void renomeiaDwgs()
        {
            DirectoryInfo diFolderPackage = new DirectoryInfo(_databasePack.PathDados + _caminhoBlocosPackage);
            DirectoryInfo diFolderTarget = new DirectoryInfo(_databaseTarget.PathDados + @"\" + _normaEscolhida+@"\BLOCOS\");
            if (diFolderTarget.Exists)
            {
                FileInfo[] filesPackage = diFolderPackage.GetFiles("*.dwg");
                FileInfo[] filesTarget = diFolderTarget.GetFiles("*.dwg");
                Dictionary<string, string> dicDwgsRenomeados = new Dictionary<string, string>();
                int maxCaracteres = _databaseTarget.getMaxLengthDwg();
                foreach (FileInfo fiPack in filesPackage)
                {
                    // Names are compared in upper case with .DWG removed, so valve.dwg becomes
                    // VALVE.
                    string fPack = fiPack.Name.ToUpper().Replace(".DWG", "");
                    foreach (FileInfo fiTarget in filesTarget)
                    {
                        string fTarget = fiTarget.Name.ToUpper().Replace(".DWG", "");
                        // A match is either an identical name or, when the package file lacks the
                        // Z_QC_ prefix, any target name longer than the limit. Only the first
                        // matching target file counts, because every branch breaks.
                        if (fPack.Equals(fTarget)||(!fPack.StartsWith("Z_QC_") && fTarget.Length > maxCaracteres))
                        {
                            string newName = "";
                            // If the target name is already a key in the map, this package file
                            // gets no entry and keeps its name.
                            if (dicDwgsRenomeados.ContainsKey(fTarget))
                                break;
                            // The new name is built from the target file's name, not the package
                            // file's.
                            newName = geraNovoNome2(fTarget, filesTarget, dicDwgsRenomeados, maxCaracteres);
                            dicDwgsRenomeados[fPack] = newName;
                            // A name without the prefix also maps its Z_QC_ form. For example,
                            // VALVE→VALVEabcde also adds Z_QC_VALVE→Z_QC_VALVEabcde.
                            if (fPack.StartsWith("Z_QC_"))
                                break;
                            else
                                dicDwgsRenomeados["Z_QC_"+fPack] = "Z_QC_"+newName;
                            break;
                        }
                    }
                }
                // Agora que eu descobri os nomes novos, eu renomeio de fato os dwgs
                foreach (FileInfo fiPack in filesPackage)
                {
                    try
                    {
                        // A file with no map entry keeps its name. Every file name ends up lower
                        // case with a .dwg extension; the folders keep their case.
                        string newNameDwg = (dicDwgsRenomeados.ContainsKey(fiPack.Name.ToUpper().Replace(".DWG", "")) ? dicDwgsRenomeados[fiPack.Name.ToUpper().Replace(".DWG", "")] : fiPack.Name.ToUpper().Replace(".DWG", ""));
                        fiPack.MoveTo(diFolderPackage.FullName + "\\" + newNameDwg.Insert(newNameDwg.Length, ".DWG").ToLower());
                    }
                    catch (Exception)
                    {
                        // References must not switch to a name whose file was not renamed.
                        throw;
                    }
                }

                // Component references are switched only after every file move has succeeded; the
                // map keys are upper case with no extension.
                _databasePack.trocaNomesDwgComps(dicDwgsRenomeados);
            }
            else
                throw new DirectoryNotFoundException();
        }

        /// <summary>
        /// Appends five random letters and retries while the result equals a value already in the
        /// map or, ignoring case, a target drawing name. Each retry appends to the previous
        /// attempt, so the name grows five letters at a time, e.g. VALVE, VALVEqwert,
        /// VALVEqwertzxcvb.
        /// </summary>
        private string geraNovoNome2(string nameFileTarget, FileInfo[] fiDwgsTarget, Dictionary<string, string> dicDwgsRenomeados, int maxCaracteres)
        {
            bool existente=true;
            string nomeNovo = nameFileTarget;
            while (existente)
            {
                nomeNovo += geraCodigoAleatorio();
                if (fiDwgsTarget != null)
                {
                    existente = dicDwgsRenomeados.ContainsValue(nomeNovo);
                    if (!existente)
                        foreach (FileInfo fiDwg in fiDwgsTarget)
                        {
                            string nomeTarget = fiDwg.Name.ToUpper().Replace(".DWG", "");
                            if (nomeTarget.Equals(nomeNovo.ToUpper()))
                            {
                                existente = true;
                                break;
                            }
                        }
                }
            }
            return nomeNovo;
        }
        private string geraCodigoAleatorio()
        {
            string retorno = "";
            Random r = new Random();
            // The loop runs for i = 0 to 4, giving five letters; Next's upper bound is exclusive,
            // so codes 97–122 give a to z.
            for (int i = 0; i <= 4; i++)
            {
                char c = (char)r.Next(97, 123);
                retorno += c;
            }
            return retorno;
        }

        /// <summary>
        /// Shortens names longer than six characters, appends a four-digit sequence, and recurses
        /// with the next number while the result clashes with a map value or a target drawing name.
        /// </summary>
        private string geraNovoNome(string pNome, FileInfo[] fiFiles, Dictionary<string, string> pDicRenomeados, int pMaxLength, int pNumSeq)
        {
            // Removes the overflow beyond pMaxLength plus four more characters. For example, a
            // 12-character name with pMaxLength 10 loses 6 characters and keeps 6.
            if (pNome.Length > 6)
                pNome = pNome.Substring(0, pNome.Length - ((pNome.Length - pMaxLength > 0 ? pNome.Length - pMaxLength : 0) + 4));
            int i = 10;
            string seq = pNumSeq + "";
            string zeros = "";
            // Adds one zero for each of 10, 100 and 1000 that pNumSeq is below, padding to four
            // digits: 1 gives 0001, 25 gives 0025.
            for (; i <= 1000; i *= 10)
                zeros += pNumSeq < i ? "0" : "";
            pNome = pNome + zeros + seq;
            bool existente = false;
            if (fiFiles != null)
            {
                existente = pDicRenomeados.ContainsValue(pNome);
                if (!existente)
                    foreach (FileInfo fi in fiFiles)
                    {
                        string nomeTarget = fi.Name.ToUpper().Replace(".DWG", "");
                        if (nomeTarget.Equals(pNome.ToUpper()))
                        {
                            existente = true;
                            break;
                        }
                    }
            }
            if (existente)
            {
                // The suffixed name is passed back in. When it fits pMaxLength, the four-character
                // cut drops the old sequence, so ABC0001 becomes ABC0002.
                return geraNovoNome(pNome, fiFiles, pDicRenomeados, pMaxLength, ++pNumSeq);
            }
            return pNome;
        }
        /// <summary>
        /// Builds size random capital letters: Floor(26·[0,1) + 65) lies in 65–90, which is A to Z.
        /// The result is lowercased on request.
        /// </summary>
        private string geraNovoNome(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            Random random = new Random();
            for (int i = 0; i < size; i++)
            {
                char ch;
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            if (lowerCase)
                return builder.ToString().ToLower();
            return builder.ToString();
        }

        /// <summary>
        /// Target property table sizes are adjusted first. A package property missing from the
        /// target is created. One that exists is altered only when the package size is larger, so
        /// an equal or smaller size leaves the target unchanged.
        /// </summary>
        private void consistePropriedadesComps()
        {
            _databaseTarget.Modificadora.modificaTamanhoTabelaBDDIC();
            List<EPropriedadeModelo> listaPropsCriar = new List<EPropriedadeModelo>();
            List<EPropriedadeModelo> listaPropsAlterar = new List<EPropriedadeModelo>();
            foreach (EPropriedadeModelo prop in _databasePack.Propriedades.Values)
            {
                if (!_databaseTarget.Propriedades.ContainsKey(prop.Campo))
                {
                    listaPropsCriar.Add(prop);
                }
                else
                {
                    if (prop.Tamanho > _databaseTarget.Propriedades[prop.Campo].Tamanho)
                    {
                        listaPropsAlterar.Add(prop);
                    }
                }
            }
            _databaseTarget.Modificadora.criarPropriedades(listaPropsCriar, TipoSimbolos.Componentes);
            _databaseTarget.Modificadora.modificarPropriedades(listaPropsAlterar, TipoSimbolos.Componentes);
        }
        /// <summary>
        /// After filtraRelacoes, each package relation is matched against the target relations on
        /// description, digits, increment, postfix and prefix, with case-sensitive string
        /// comparison. A match gives the package relation the target's key and skips creation;
        /// unmatched relations are created.
        /// </summary>
        private void consisteRelacoesComps()
        {
            _databasePack.filtraRelacoes();
            List<ERelacao> listaRelCriar = new List<ERelacao>();
            foreach (ERelacao rel in _databasePack.Relacoes.Values)
            {
                bool criar = true;
                foreach (ERelacao relTarget in _databaseTarget.Relacoes.Values)
                {
                    if (rel.Descricao.Equals(relTarget.Descricao) && rel.Digitos == relTarget.Digitos && rel.Incremento == relTarget.Incremento
                        && rel.Posfix.Equals(relTarget.Posfix) && rel.Prefix.Equals(relTarget.Prefix))
                    {
                        rel.Key = relTarget.Key;
                        criar = false;
                        break;
                    }

                }
                if (criar)
                    listaRelCriar.Add(rel);
            }
            _databaseTarget.Modificadora.criarRelacoes(listaRelCriar,TipoSimbolos.Componentes);
        }
    }
}
