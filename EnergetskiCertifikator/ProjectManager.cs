/*
 * Drives the project life cycle from the user interface (open, create, save, save as, close)
 * through file dialogs, ManageDocsEC for files and ManageDB for the database. Each flow keeps
 * three shared values in step: IsNewProjectSaved, ManageDocs.CurrentProjectPath and
 * ManageDB.DataBasePath. Opening and creating call CloseProject first and stop when it returns -1.
 * They also refuse to run during an import while working projects remain. Whether a project is
 * open is read from the visibility of the project menu strip.
 */
using ProjectNew;
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using Basics;
using BasicLibrary;
using DataBase;
using Proracuni.ProjectNew;

namespace EnergetskiCertifikator
{
    /// <summary>
    /// Class responsible for managing project.
    /// </summary>
    public class ProjectManager
    {
        /// <summary>
        /// The constructor is private, so this lazily created object is the only instance.
        /// </summary>
        private static ProjectManager projectManagerInstance;
        /// <summary>
        /// False while the open project has no file of its own: created from the template, or
        /// recovered from a working copy with no known location. ManageDocsEC.SaveProject then asks
        /// for a file name, and CloseProject treats the project as unsaved.
        /// </summary>
        private bool _isNewProjectSaved = true;

        /// <summary>
        /// Build new instance of this class, empty constructor.
        /// </summary>
        private ProjectManager()
        {
        }

        /// <summary>
        /// Gets project manager singleton instance.
        /// </summary>
        public static ProjectManager Instance
        {
            get
            {
                if (projectManagerInstance == null)
                {
                    projectManagerInstance = new ProjectManager();
                }
                return projectManagerInstance;
            }
        }

        /// <summary>
        /// Gets manage docs instance.
        /// </summary>
        public ManageDocsEC ManageDocs
        {
            get
            {
                return ManageDocsEC.Instance();
            }
        }

        /// <summary>
        /// is project saved state variable.
        /// </summary>
        public bool IsNewProjectSaved
        {
            get
            {
                return _isNewProjectSaved;
            }
            set
            {
                _isNewProjectSaved = value;
            }
        }

        /// <summary>
        /// Open existing project dialog.
        /// </summary>
        /// <returns>True if existing project loaded; False if it not.</returns>
        public bool OpenExistingProject()
        {
            // The current project is closed first; -1 means the user cancelled and nothing else
            // happens. A cancelled file dialog or an incompatible file also return false.
            if (CloseProject() != -1)
            {
                string tempFileName = GetOpenProjectFileName();
                if (tempFileName != "")
                {
                    if (CheckFileCompatibility(tempFileName) == true)
                    {
                        FileInfo projectDataBase = new FileInfo(tempFileName);
                        return OpenExistingProject(projectDataBase);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Method to check file's version and template version.
        /// </summary>
        /// <param name="filePath">File path to check.</param>
        private bool CheckFileCompatibility(string filePath)
        {
            bool returnValue = true;

            string fileVersion = ManageDB.getFileVersion(filePath);
            string templateVersion = ManageDB.getTemplateVersion();

            // Versions containing MGIPU skip the comparison and are accepted. Otherwise only a
            // file newer than the template is refused with a warning; equal or older files go on
            // to CheckAndUpdateDatabase when opened.
            if (!fileVersion.Contains("MGIPU"))
            {
                VersionInfo fileVersionInfo = new VersionInfo(fileVersion);
                VersionInfo templateVersionInfo = new VersionInfo(templateVersion);

                if (fileVersionInfo > templateVersionInfo)
                {
                    DialogOk dialog = new DialogOk();
                    dialog.ShowDialog("Pogreška!", "Pokušavate otvoriti projekt koji je nastao novijom verzijom aplikacije! Molimo vas instalirajte posljednju verziju i pokušajte ponovno!", DialogIcons.Warning);
                    returnValue = false;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Gets opened project file name.
        /// </summary>
        /// <returns>Opened project file name.</returns>
        private string GetOpenProjectFileName()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            String openExtension = BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile];

            openFileDialog.Filter = "EC Projekt dokument|*" + openExtension;
            openFileDialog.Multiselect = false;

            DialogResult dialogResult = openFileDialog.ShowDialog();

            string fileName = "";

            if (dialogResult == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
            }
            // The dialog can change the process's current directory, so it is reset to the
            // executable's folder whether or not a file was chosen. Cancel gives an empty string.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
            return fileName;
        }

        /// <summary>
        /// Gets save as file name.
        /// </summary>
        /// <returns>Gets file name to save.</returns>
        public string GetSaveAsProjectFileName()
        {
            // Cancel gives an empty string, which ManageDocsEC.SaveProject treats as the user
            // giving up.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string fileName = "";
            String exportExtension = BasicDictionaries.FileExtensionValues[FileExtensions.ECProjectFile];
            saveFileDialog.Filter = "EC Projekt dokument|*" + exportExtension;
            if(saveFileDialog.ShowDialog()==DialogResult.OK)
            {
                fileName = saveFileDialog.FileName;
            }

            return fileName;
        }

        /// <summary>
        /// Get directory to save project.
        /// </summary>
        /// <returns>Directory path.</returns>
        public string GetSaveDirectory()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Odaberite mapu za spremanje projekta koji se prethodno nije dobro zatvorio.";

            string directoryPach = "";

            // Cancel leaves the empty string.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                directoryPach = folderBrowserDialog.SelectedPath;
            }

            return directoryPach;
        }

        /// <summary>
        /// Open existing project method
        /// </summary>
        public bool OpenExistingProject(FileInfo projectDatabase, bool fromWorking = false)
        {
            // Blocked only while an import runs and working projects remain.
            if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProcessImport || GetAllWorkingProjects().Length == 0)
            {
                string newPath = "";

                // fromWorking means the file already lies in the working area, so its own path is
                // used; otherwise openProject yields a working path from the user's file. That
                // path is checked against the template version and becomes the database path.
                if (fromWorking)
                {
                    newPath = ManageDocs.openWorkingProject(projectDatabase);
                }
                else
                {
                    // Otvaranje datoteke
                    newPath = ManageDocs.openProject(projectDatabase);
                }

                // Update baze podataka
                ManageDocs.CheckAndUpdateDatabase(newPath);

                // Stvaranje xml putanje pri otvaranju
                string projectName = ManageDocs.getProjectName(projectDatabase.FullName);
                string xmlPath = ManageDocs.ReturnDirectoryPath(ManageDocsDirectoryEnum.InfoDirectory, true) + "\\" + projectName + ".xml";

                if (fromWorking)
                {
                    // Recovering a working copy: the info-directory XML says where it was saved.
                    // With no XML, or a recorded directory that no longer exists, the project
                    // counts as never saved and points at the working file. With XML whose
                    // directory is gone, both blocks run: the flag is cleared while
                    // CurrentProjectPath ends as the recorded path.
                    bool isNewProject = false;
                    string xmlProjectPath = "";
                    if (File.Exists(xmlPath))
                    {
                        xmlProjectPath = ManageDocs.LoadXMLProjectPath(xmlPath);
                        if (!Directory.Exists(Path.GetDirectoryName(xmlProjectPath)))
                        {
                            isNewProject = true;
                        }
                    }
                    else
                    {
                        isNewProject = true;
                    }

                    if (isNewProject)
                    {
                        IsNewProjectSaved = false;
                        ManageDocs.CurrentProjectPath = newPath;
                    }

                    if (xmlProjectPath != "")
                    {
                        ManageDocs.SaveXMLProjectPath(xmlPath, xmlProjectPath);
                        ManageDocs.CurrentProjectPath = xmlProjectPath;
                    }
                }
                else
                {
                    // A user file becomes CurrentProjectPath and is recorded in the XML for later
                    // recovery.
                    ManageDocs.CurrentProjectPath = projectDatabase.FullName;
                    ManageDocs.SaveXMLProjectPath(xmlPath, projectDatabase.FullName);
                }

                DataBase.ManageDB.DataBasePath = newPath;

                // Listeners learn a project is starting; DoEvents lets the form process pending
                // window messages before returning.
                SharedEvents.OnProjectInitializing();
                System.Windows.Forms.Application.DoEvents();

                return true;
            }
            else
            {
                DialogOk dialog = new DialogOk();
                dialog.ShowDialog("Upozorenje!", "Nije moguće otvoriti postojeći projekt budući da je uvoz projekata u tijeku!" + Environment.NewLine + "Završite uvoz projekata i pokušajte ponovno!", DialogIcons.Warning);
                return false;
            }

        }

        /// <summary>
        /// Get all working projects.
        /// </summary>
        /// <returns>Files information, if there are any.</returns>
        public FileInfo[] GetAllWorkingProjects()
        {
            // Only the count is used by callers: a non-zero count during an import blocks opening
            // and creating.
            return ManageDocs.ShowProjects(ManageDocs.ReturnDirectoryPath(ManageDocsDirectoryEnum.InfoDirectory, true), "", "default_ki_project_extension", true);
        }

        /// <summary>
        /// Creates new project.
        /// </summary>
        public void CreateNewProject(VrsetProjekta vrstaProjekta)
        {
            if (CloseProject() != -1)
            {
                if (SharedGlobals.Instance.ApplicationState != SharedGlobals.AppState.ProcessImport || GetAllWorkingProjects().Length == 0)
                {
                    string tempFileName = ManageDocs.CreateNewProjectFromTemplate();
                    // With no file yet, the first save will ask for a name. The temp copy becomes
                    // the database, is compacted and initialised, and the project type is stored
                    // as its integer value in Projekt.
                    IsNewProjectSaved = false;
                    DataBase.ManageDB.DataBasePath = tempFileName;
                    DataBase.ManageDB.CompactDatabase();
                    DataBase.ManageDB.CreateNewProject();
                    DataBase.ManageDB.ExecuteNonQuery("UPDATE Projekt SET IdVrsteProjekta = " + (int)vrstaProjekta);

                    SharedEvents.OnProjectInitializing();
                    
                    // A visible project menu strip marks a project as open, which CloseProject
                    // checks.
                    frmMain.Instance.ucMenuStripMain.Hide();
                    frmMain.Instance.ucMenuStripProject.Show();
                    frmMain.Instance.CloseUserInterface(SharedGlobals.Instance.ActiveInterface);
                    frmMain.Instance.SetUserInterface(ProjectNew.uiNewProject.Instance);
                }
                else
                {
                    DialogOk dialog = new DialogOk();
                    dialog.ShowDialog("Upozorenje!", "Nije moguće kreirati novi projekt budući da je uvoz projekata u tijeku!" + Environment.NewLine + "Završite uvoz projekata i pokušajte ponovno!", DialogIcons.Warning);
                }
            }
                       
            

        }

        public void SaveProject()
        {
            // Today's date is stamped as the modification date before saving.
            logNewProject.Instance.DatumIzmjene = DateTime.Today;
            string originalPath = ManageDocs.CurrentProjectPath;
            ManageDocs.SaveProject(originalPath);
        }


        public void SaveProjectAs()
        {
            Proracuni.ProjectNew.logNewProject.Instance.DatumIzmjene = System.DateTime.Today;

            string fileName = GetSaveAsProjectFileName();

            if (fileName != "")
            {
                // Read before SaveProjectAs, which moves CurrentProjectPath; afterwards this would
                // already name the new file.
                string workingFilePath = ManageDocs.GetWorkingFilePath();
                FileInfo projekt = ManageDocs.SaveProjectAs(fileName);
                // A copy that failed leaves CurrentProjectPath as it was: the project stays open
                // where it is and unsaved, and nothing is reopened from the missing file.
                if (ManageDocs.CurrentProjectPath != fileName)
                {
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                    new BasicLibrary.DialogOk().ShowDialog("Spremi kao...", "Došlo je do iznimke kod spremanja projekta i projekt nije spremljen!", DialogIcons.Warning);
                    return;
                }

                // The saved file is reopened as the working database. greska stays true for
                // success; it is cleared when the returned path equals the chosen file or does not
                // exist, and DataBasePath moves only otherwise.
                string path = ManageDocs.openProject(projekt);
                bool greska = true;
                if (path.CompareTo(fileName) == 0 || !(new FileInfo(path).Exists))
                {
                    greska = false;
                }
                else
                {
                    ManageDB.DataBasePath = path;
                }

                // Brisanje config baze podataka i xml datoteka nakon snimanja project
                if (workingFilePath != path)
                {
                    if (!ManageDocs.DeleteFile(workingFilePath))
                    {
                        greska = false;
                    }
                    string configDatotekaPutanja = workingFilePath;
                    string fileName2 = ManageDocs.getProjectName(configDatotekaPutanja);

                    string xmlDatotekaPutanja = ManageDocs.ReturnDirectoryPath(ManageDocsDirectoryEnum.InfoDirectory, true) + "\\" + fileName2 + ".xml";
                    if (!ManageDocs.DeleteFile(xmlDatotekaPutanja))
                    {
                        greska = false;
                    }
                }

                // Save To XML File
                string ime = ManageDocs.getProjectName(fileName);
                string xmlDatotekaPutanja2 = ManageDocs.ReturnDirectoryPath(ManageDocsDirectoryEnum.InfoDirectory, true) + "\\" + ime + ".xml";
                // XML named after the new file records its location for recovery.
                ManageDocs.SaveXMLProjectPath(xmlDatotekaPutanja2, fileName);


                #region Pokusaj restore StartUpPath-a
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
                #endregion

                if (greska)
                {
                    new BasicLibrary.DialogOk().ShowDialog("Spremi kao...", "Projekt je uspješno spremljen!", DialogIcons.OK);
                }
                else
                {
                    new BasicLibrary.DialogOk().ShowDialog("Spremi kao...", "Došlo je do iznimke kod spremanja projekta i projekt nije spremljen!", DialogIcons.Warning);
                }
                // Set whether or not greska was cleared; CurrentProjectPath already names the new
                // file here.
                IsNewProjectSaved = true;
            }
        }

        // closing current project, return 0 to continue, -1 to abort
        public int CloseProject()
        {
            // Acts only when a project is open. The user is asked only when the hashes differ or
            // the project has no file yet: Cancel aborts, Yes saves, and No or any other answer
            // closes without saving.
            if (frmMain.Instance.ucMenuStripProject.Visible)
            {
                bool save;
                String currentDBPath = ManageDocs.CurrentProjectPath;
                save = false;

                if (!ManageDocs.IsProjectSaved() || !IsNewProjectSaved)
                {
                    DialogResult result = new DialogQuestion().ShowDialog("Spremanje projekta!", "U projektu su napravljene promjene koji nisu spremljene! Želite li sada spremiti projekt?", DialogIcons.Info);
                    if (result == DialogResult.Cancel)
                    {
                        return -1;
                    }
                    if (result == DialogResult.Yes)
                    {
                        save = true;
                    }
                    else if (result == DialogResult.No)
                    {
                        save = false;
                    }
                }

                // A save that was asked for and did not happen (its file dialog cancelled, or the
                // copy failed) keeps the project open, as Cancel does: the working copy is kept.
                if (!ManageDocs.CloseOpenedProject(currentDBPath, save) && save)
                {
                    return -1;
                }
            }

            // Also returned when closing without saving failed; only a requested save that failed
            // aborts.
            return 0;
        }
    }
}
