using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Basics;

namespace DataBase
{
    /// <summary>
    /// Upravljanje datotekama projekata: mape projekata (Settings, relativno prema radnoj mapi
    /// procesa), predlozak projekta, radne kopije, kopiranje, brisanje i popisi projekata.
    /// ManageDocsEC ga prosiruje za otvoreni projekt.
    /// </summary>
    public class ManageDocs
    {
        public enum SolveUpdateExceptionsResult
        {
            NoExceptionsFound,
            FoundAndFixed,
            FoundNotFixed
        }

        private static ManageDocs manageDocs;

        /// <summary>
        /// Ime datoteke otvorenog projekta (s ekstenzijom).
        /// </summary>
        protected string currentProjectFileName = "";

        protected ManageDocs()
        {
        }

        public static ManageDocs Instance()
        {
            if (manageDocs == null)
            {
                manageDocs = new ManageDocs();
            }
            return manageDocs;
        }

        /// <summary>
        /// Mapa radnih kopija projekata (Settings.Path_WorkingProject), puna putanja.
        /// </summary>
        public static string workingPath
        {
            get { return Instance().ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true); }
        }

        #region Putanje

        /// <summary>
        /// Putanja mape zadane vrste; s fullPath puna putanja, inace relativna prema radnoj mapi.
        /// Mapa se stvara ako ne postoji.
        /// </summary>
        public string ReturnDirectoryPath(ManageDocsDirectoryEnum directory, bool fullPath)
        {
            Settings settings = Settings.Instance;
            string path;
            switch (directory)
            {
                case ManageDocsDirectoryEnum.Projects: path = settings.Path_Projects; break;
                case ManageDocsDirectoryEnum.Working: path = settings.Path_WorkingProject; break;
                // Uz radnu kopiju stoji i .xml s putanjom projekta (ManageDocsEC, ProjectManager).
                case ManageDocsDirectoryEnum.InfoDirectory: path = settings.Path_WorkingProject; break;
                case ManageDocsDirectoryEnum.BackUp: path = settings.Path_ProjectsBackup; break;
                case ManageDocsDirectoryEnum.Template: path = settings.Path_ProjectsTemplate; break;
                case ManageDocsDirectoryEnum.Unsaved: path = settings.Path_Unsaved; break;
                case ManageDocsDirectoryEnum.Recovery: path = settings.Path_Recovery; break;
                case ManageDocsDirectoryEnum.DataBase: path = settings.Path_Database; break;
                case ManageDocsDirectoryEnum.Settings: path = Settings.Path_Settings; break;
                case ManageDocsDirectoryEnum.ImportTemporary: path = settings.Path_ImportTemporary; break;
                default: path = settings.Path_Database + "\\" + directory.ToString(); break;
            }
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return fullPath ? Path.GetFullPath(path) : path;
        }

        /// <summary>
        /// Database\Template\project.ecp: predlozak iz kojeg se stvara svaki projekt.
        /// </summary>
        public string getProjectTemplateFullName()
        {
            return Path.GetFullPath(ReturnDirectoryPath(ManageDocsDirectoryEnum.Template, true) + "\\" + Settings.Instance.Template_FileName);
        }

        /// <summary>
        /// Predlozak u koji se pripremaju promjene pri azuriranju (projectUpdate.ecp).
        /// </summary>
        public string GetTemplateUpdateFullName()
        {
            return Path.GetFullPath(ReturnDirectoryPath(ManageDocsDirectoryEnum.Template, true) + "\\" + Settings.Instance.TemplateUpdate_FileName);
        }

        public string getProjectName(string projectPath)
        {
            return Path.GetFileNameWithoutExtension(projectPath);
        }

        public string GetFileName(string path)
        {
            return Path.GetFileName(path);
        }

        public string getProjectExtension(string projectPath)
        {
            return Path.GetExtension(projectPath);
        }

        #endregion

        #region Datoteke

        /// <summary>
        /// Projekti u mapi: datoteke zadane ekstenzije cije ime sadrzi searchName. Oznake
        /// "default_project_extension" i "default_ki_project_extension" stoje za ekstenziju
        /// projekta (.ecp). S includeSubdirectories se pretrazuju i podmape. Mapa koja ne postoji
        /// daje prazan popis.
        /// </summary>
        public FileInfo[] ShowProjects(string directoryPath, string searchName, string extension, bool includeSubdirectories)
        {
            if (extension == "default_project_extension" || extension == "default_ki_project_extension")
            {
                extension = BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile];
            }
            DirectoryInfo directory = new DirectoryInfo(directoryPath);
            if (!directory.Exists)
            {
                return new FileInfo[0];
            }
            return directory.GetFiles("*" + searchName + "*" + extension,
                includeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }

        public bool CopyFile(string source, string destination, bool overwrite)
        {
            try
            {
                string destinationDirectory = Path.GetDirectoryName(Path.GetFullPath(destination));
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
                File.Copy(source, destination, overwrite);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Brise datoteku; datoteka koja ne postoji nije pogreska.
        /// </summary>
        public bool DeleteFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Otvara projekt: radna kopija projekta u mapi radnih kopija, pod istim imenom. Vraca
        /// putanju radne kopije, ili "" kad kopiranje ne uspije.
        /// </summary>
        public string openProject(FileInfo projekt)
        {
            string workingFile = Path.GetFullPath(workingPath + "\\" + projekt.Name);
            if (Path.GetFullPath(projekt.FullName) != workingFile && !CopyFile(projekt.FullName, workingFile, true))
            {
                return "";
            }
            currentProjectFileName = projekt.Name;
            return workingFile;
        }

        /// <summary>
        /// SHA1 sazetak sadrzaja datoteke (heksadecimalno), bez drzanja datoteke otvorenom.
        /// </summary>
        public string disconnectSHA1Hash(string path)
        {
            byte[] content = File.ReadAllBytes(path);
            using (SHA1 sha1 = SHA1.Create())
            {
                return BitConverter.ToString(sha1.ComputeHash(content)).Replace("-", "");
            }
        }

        #endregion

        #region Azuriranje

        /// <summary>
        /// Baze na kojima se izvrsava azuriranje korisnickih podataka: predlozak (executeOnTemplate),
        /// spremljeni i nespremljeni projekti, te radne kopije (executeOnWorking).
        /// </summary>
        public List<FileInfo> GetAllProjectsToUpdateUserData(bool executeOnTemplate, bool executeOnWorking)
        {
            List<FileInfo> databases = new List<FileInfo>();
            if (executeOnTemplate && File.Exists(getProjectTemplateFullName()))
            {
                databases.Add(new FileInfo(getProjectTemplateFullName()));
            }
            databases.AddRange(ShowProjects(ReturnDirectoryPath(ManageDocsDirectoryEnum.Projects, true), "", "default_project_extension", true));
            databases.AddRange(ShowProjects(ReturnDirectoryPath(ManageDocsDirectoryEnum.Unsaved, true), "", "default_project_extension", true));
            if (executeOnWorking)
            {
                databases.AddRange(ShowProjects(ReturnDirectoryPath(ManageDocsDirectoryEnum.Working, true), "", "default_project_extension", true));
            }
            return databases;
        }

        /// <summary>
        /// Prije azuriranja sprema kopiju svih projekata (spremljenih, nespremljenih, radnih) u
        /// mapu Recovery, u podmapu s vremenom spremanja, kako bi se mogli vratiti.
        /// </summary>
        public void ZipItRecovery()
        {
            string recoveryDirectory = ReturnDirectoryPath(ManageDocsDirectoryEnum.Recovery, true) + "\\" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
            foreach (ManageDocsDirectoryEnum directory in new[] { ManageDocsDirectoryEnum.Projects, ManageDocsDirectoryEnum.Unsaved, ManageDocsDirectoryEnum.Working })
            {
                foreach (FileInfo project in ShowProjects(ReturnDirectoryPath(directory, true), "", "default_project_extension", true))
                {
                    CopyFile(project.FullName, recoveryDirectory + "\\" + directory.ToString() + "\\" + project.Name, true);
                }
            }
        }

        /// <summary>
        /// Priprema datoteka prije azuriranja projekata: zaostali privremeni projekti
        /// (temp.*, od prekinutog azuriranja, ManageDB.UpdateOneProject) se brisu. Kad se neki
        /// ne moze obrisati, azuriranje se ne radi.
        /// </summary>
        public SolveUpdateExceptionsResult SolveUpdateExceptions()
        {
            bool found = false;
            bool fixedAll = true;
            foreach (ManageDocsDirectoryEnum directory in new[] { ManageDocsDirectoryEnum.Projects, ManageDocsDirectoryEnum.Unsaved, ManageDocsDirectoryEnum.Working, ManageDocsDirectoryEnum.BackUp })
            {
                foreach (FileInfo project in ShowProjects(ReturnDirectoryPath(directory, true), "", "default_project_extension", true))
                {
                    if (project.Name.StartsWith("temp.", StringComparison.OrdinalIgnoreCase) && project.Name.Length > "temp.".Length + project.Extension.Length)
                    {
                        found = true;
                        if (!DeleteFile(project.FullName))
                        {
                            fixedAll = false;
                        }
                    }
                }
            }
            if (!found)
            {
                return SolveUpdateExceptionsResult.NoExceptionsFound;
            }
            return fixedAll ? SolveUpdateExceptionsResult.FoundAndFixed : SolveUpdateExceptionsResult.FoundNotFixed;
        }

        #endregion
    }
}
