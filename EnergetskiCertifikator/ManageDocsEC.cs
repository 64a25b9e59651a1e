/*
 * Manages the project files behind the open project. It is a singleton derived from
 * DataBase.ManageDocs that keeps the user's project path in CurrentProjectPath and works on a copy
 * in the base class's working directory. A new project starts as temp.ecp copied from the
 * template. Saving copies the working file out to the user's file, or on a first save asks
 * ProjectManager for a name, reopens the saved file and records its path in XML in the info
 * directory. Callers compare CurrentProjectPath with the target to tell whether a copy succeeded.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Basics;

namespace EnergetskiCertifikator
{
    public class ManageDocsEC : DataBase.ManageDocs
    {
        /// <summary>
        /// Lazily created instance returned by Instance(); ProjectManager reaches the class through
        /// it, so every caller shares one CurrentProjectPath.
        /// </summary>
        private static ManageDocsEC manageDocs;
        /// <summary>
        /// Path of the project as the user knows it: the saved file, or the temp.ecp working file
        /// for a project never saved.
        /// </summary>
        private string _currentProjectPath = "";

        public static ManageDocsEC Instance()
        {
            if (manageDocs == null)
            {
                manageDocs = new ManageDocsEC();
            }
            return manageDocs;
        }

        public string CurrentProjectPath
        {
            get { return _currentProjectPath; }
            set { _currentProjectPath = value; }
        }

        /// <summary>
        /// Follows CurrentProjectPath, so read it before anything moves that path, as
        /// ProjectManager.SaveProjectAs does.
        /// </summary>
        public string GetWorkingFilePath()
        {
            return Path.GetFullPath(DataBase.ManageDocs.workingPath + "\\" + getProjectName(CurrentProjectPath) + getProjectExtension(CurrentProjectPath));
        }

        public string GetCurrentFileName()
        {
            return getProjectName(CurrentProjectPath) + getProjectExtension(CurrentProjectPath);
        }

        #region Open

        /// <summary>
        /// Funkcija koja stvara temp datoteku za otvaranje projekta
        /// </summary>
        /// <param name="Projekt">Projekt koji treba otvoriti</param>
        /// <returns>Vraca putanju temp datoteke</returns>
        public string openWorkingProject(FileInfo Projekt)
        {
            // No copy is made, unlike openProject: the file already lies in the working area, so
            // its own full path is returned and only currentProjectFileName changes. Any exception
            // yields an empty string.
            try
            {
                currentProjectFileName = Projekt.Name;
                return Path.GetFullPath(Projekt.FullName);
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion

        #region New Project

        public string CreateNewProjectFromTemplate()
        {
            try
            {
                string template = this.getProjectTemplateFullName();

                string tempFile = DataBase.ManageDocs.workingPath + "\\temp.ecp";
                // CurrentProjectPath is pointed at the temp file before GetCurrentFileName reads
                // it, so currentProjectFileName takes the temp file's name and GetWorkingFilePath
                // later resolves to this same file. An exception makes the method return null.
                CurrentProjectPath = tempFile;
                currentProjectFileName = GetCurrentFileName();
                CopyFile(template, tempFile, true);
                return tempFile;
            }
            catch (Exception)
            {
                return null;
            }

        }

        #endregion

        #region Save Project

        /// <summary>
        /// A cancelled name dialog returns false at once with no message; every other outcome
        /// raises a status event and shows a dialog.
        /// </summary>
        public bool SaveProject(string projectName)
        {
            bool returnValue = false;

            try
            {
                // Ako se sprema novi projekt kojeg prije nije niti jednom spremio
                // onda prvo dijalogom traži putanju do željene datoteke u koju će 
                // projekt spremiti
                if (ProjectManager.Instance.IsNewProjectSaved)
                {
                    if (CopyFile(GetWorkingFilePath(), projectName, true))
                    {
                        returnValue = true;
                    }
                }
                else
                {
                    string fileName = ProjectManager.Instance.GetSaveAsProjectFileName();
                    if (fileName.Equals(string.Empty))
                    {
                        //forma nije zatvorena jer je korisnik odustao od pokusaja spremanja dijaloga
                        return false;
                    }
                    FileInfo projekt = SaveProjectAs(fileName);
                    if (CurrentProjectPath != fileName)
                    {
                        // SaveProjectAs moves CurrentProjectPath only after a successful copy, so
                        // an unchanged path means the copy failed; the throw sends control to the
                        // shared failure branch.
                        throw new IOException();
                    }

                    ProjectManager.Instance.IsNewProjectSaved = true;

                    // Working-area path derived from projectName (the temp path for a new
                    // project); it is deleted when reopening yields a different working path.
                    string projectNamePath = Path.GetFullPath(DataBase.ManageDocs.workingPath + "\\" + this.getProjectName(projectName) + this.getProjectExtension(projectName));
                    string newPath = openProject(projekt);
                    DataBase.ManageDB.DataBasePath = newPath;

                    if (projectNamePath != newPath)
                    {
                        DeleteFile(projectNamePath);
                    }

                    // The XML is named after the reopened working file and stores newPath.
                    string xmlDatotekaPutanja = DataBase.ManageDocs.Instance().ReturnDirectoryPath(DataBase.ManageDocsDirectoryEnum.InfoDirectory, true) + "\\" + this.getProjectName(newPath) + ".xml";
                    this.SaveXMLProjectPath(xmlDatotekaPutanja, newPath);
                    returnValue = true;
                }
            }
            catch
            {
                returnValue = false;
            }

            if (returnValue)
            {
                SharedEvents.OnChangeInfo("Projekt je uspješno spremljen.", DialogIcons.Info);
                new BasicLibrary.DialogOk().ShowDialog("Spremanje projekta", "Projekt je uspješno spremljen!", DialogIcons.OK);
            }
            else
            {
                SharedEvents.OnChangeInfo("Došlo je do iznimke kod spremanja projekta i on nije spremljen.", DialogIcons.Warning);
                new BasicLibrary.DialogOk().ShowDialog("Spremanje projekta", "Došlo je do iznimke kod spremanja projekta i projekt nije spremljen!", DialogIcons.Warning);
            }
            return returnValue;
        }

        /// <summary>
        /// Funkcija koja stvara fizički kopiju projekta u zeljenu putanju
        /// </summary>
        /// <param name="putanja">Putanja kopije koja se stvara</param>
        /// <returns>Fizički projekt na nekoj novoj lokaciji</returns>
        public FileInfo SaveProjectAs(string putanja)
        {
            // The working name comes from CurrentProjectPath but the extension from putanja. The
            // FileInfo is returned even when the copy fails, so it may name a missing file.
            FileInfo projekt = new FileInfo(putanja);

            string workingDBPath = workingPath + "\\" + getProjectName(CurrentProjectPath) + getProjectExtension(putanja);
            if (CopyFile(workingDBPath, putanja, true))
                CurrentProjectPath = putanja;
            return projekt;
        }

        #endregion

        #region Close Project

        /// <summary>
        /// A successful save replaces projectName with DataBasePath, the reopened working file, so
        /// the files deleted below are the ones in use. A failed or cancelled save returns false
        /// and leaves the project open; exceptions also give false.
        /// </summary>
        public bool CloseOpenedProject(string projectName, bool save)
        {
            try
            {
                if (save)
                {
                    if (SaveProject(CurrentProjectPath))
                    {
                        projectName = DataBase.ManageDB.DataBasePath;
                    }
                    else
                    {
                        return false;
                    }
                }

                // The connection is closed before its working file is deleted.
                DataBase.ManageDB.AccessDB.CloseConn();

                DeleteFile(workingPath + "\\" + getProjectName(projectName) + getProjectExtension(projectName));
                DeleteFile(workingPath + "\\" + getProjectName(projectName) + ".xml");

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Funkcija koja provjerava da li je projekt koji se zatvara spremljen
        /// </summary>
        /// <returns>True ako je projekt spremljen, a false ako nije</returns>
        public bool IsProjectSaved()
        {
            // Differing hashes of the user's file and the file named currentProjectFileName in the
            // info directory mean unsaved changes; a missing user file also counts as unsaved. The
            // local workingPath hides the inherited field here.
            string originalPath = CurrentProjectPath;
            string workingPath = ReturnDirectoryPath(DataBase.ManageDocsDirectoryEnum.InfoDirectory, true) + "\\" + currentProjectFileName;
            if (File.Exists(originalPath))
            {
                if (disconnectSHA1Hash(originalPath) != disconnectSHA1Hash(workingPath)) // projekt se nije spremio
                {
                    return false;
                }
                else // projekt se spremio
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Database
        public void CheckAndUpdateDatabase(string projectPath)
        {
            // Only a project older than the template is carried over into a new copy of it.
            if (DataBase.ManageDB.compareStringsVersion(DataBase.ManageDB.getFileVersion(projectPath),
                DataBase.ManageDB.getTemplateVersion()))
                DataBase.ManageDB.UpdateOneProject(projectPath, false);
        }
        #endregion

        #region XML

        /// <summary>
        /// Writes content as UTF-8, replacing anything already in the file; Encoding.UTF8 also
        /// writes a byte order mark. Any exception returns false.
        /// </summary>
        public bool SaveXMLCertificate(string filePath, string content)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    File.Create(filePath).Dispose();
                }
                File.WriteAllText(filePath, content, Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveXMLProjectPath(string filePath, string pathToSave)
        {
            try
            {
                // Replaces any existing file with a document holding pathToSave in Putanja's Value
                // element, which LoadXMLProjectPath reads back; failures return false.
                XmlWriter xmlFile = System.Xml.XmlWriter.Create(filePath);
                XmlSerializer serializer = new XmlSerializer(typeof(Putanja));
                serializer.Serialize(xmlFile, new Putanja { Value = pathToSave });
                xmlFile.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public string LoadXMLProjectPath(string filePath)
        {
            // A missing or unreadable file leaves this empty string as the result.
            string vrijednost = "";
            try
            {
                StreamReader sr = new StreamReader(filePath);
                XmlSerializer serializer = new XmlSerializer(typeof(Putanja));
                vrijednost = ((Putanja)serializer.Deserialize(sr)).Value;
                sr.Close();
                return vrijednost;
            }
            catch
            {
                return vrijednost;
            }
        }

        /// <summary>
        /// XmlSerializer needs the type and its field to be public.
        /// </summary>
        public class Putanja
        {
            public string Value;
        }
        #endregion
    }
}
