/*
 * Adds an OBJ import add-in to SpaceClaim by building four commands (Import, Help, Register and
 * About) and supplying the ribbon markup that shows them. Initialize creates each command with its
 * text, hint and image, and attaches one Updating handler and one Executing handler to it. Every
 * Updating handler turns its command on unconditionally. The Executing handlers either pass the
 * work to Module1 or show a message box. Command images come from a single ResourceManager that
 * all four setup methods share and that is built the first time it is needed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Extensibility;
using SpaceClaim.Api.V4.Geometry;
using SpaceClaim.Api.V4.Modeler;
using Point=SpaceClaim.Api.V4.Geometry.Point;

namespace OBDEDEX.OBJImport
{
    public partial class AddIn : AddInBase, IExtensibility, IRibbonExtensibility, ICommandExtensibility
    {
        /// <summary>
        /// Backing field for Resources; it stays null until the first image lookup.
        /// </summary>
        private static ResourceManager resourceManager;
        public virtual bool Connect()
        {
            return true;
        }

        public virtual void Disconnect()
        {
        }

        /// <summary>
        /// The ribbon markup is read from the embedded resource named Ribbon.xml. If that name is
        /// missing, GetManifestResourceStream returns null and the StreamReader constructor throws
        /// ArgumentNullException.
        /// </summary>
        public virtual string GetCustomUI()
        {
            using (StreamReader streamReader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Ribbon.xml")))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// The four commands are created in this fixed order, each under its own OBJImport-prefixed
        /// id.
        /// </summary>
        public virtual void Initialize()
        {
            InitializeImport();
            InitializeHelp();
            InitializeRegister();
            InitializeAbout();
        }

        public void Import_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void Import_Executing(object sender, EventArgs e)
        {
            Module1.Import();
        }

        public void Help_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void Help_Executing(object sender, EventArgs e)
        {
            Module1.ShowHelp();
        }

        public void Register_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void Register_Executing(object sender, EventArgs e)
        {
            // The machine name is the only value sent; a true result shows "Registered.", and
            // false shows "Registration refused.".
            MessageBox.Show(LicenceServer.Register(Environment.MachineName) ? "Registered." : "Registration refused.", "Register");
        }

        public void About_Updating(object sender, EventArgs e)
        {
            ((Command)sender).IsEnabled = true;
        }

        public void About_Executing(object sender, EventArgs e)
        {
            // Version is the executing assembly's version. Its ToString form is appended after the
            // literal "Version ".
            MessageBox.Show("OBJ Import for SpaceClaim\nVersion " + Assembly.GetExecutingAssembly().GetName().Version, "About");
        }

        void InitializeImport()
        {
            // The remaining three setup methods follow the same pattern with their own id, texts,
            // image name and handler pair.
            Command command = Command.Create("OBJImport.Import");
            command.Text = "Import";
            command.Hint = "Click to import a Wavefront OBJ file";
            // Journal is switched off for each of the four commands.
            command.Journal = false;
            // GetObject returns null when the resource name is absent, which leaves the image
            // unset. A resource that is not an Image makes the cast throw.
            command.Image = (System.Drawing.Image)Resources.GetObject("Import");
            command.Updating += new EventHandler<EventArgs>(Import_Updating);
            command.Executing += new EventHandler<EventArgs>(Import_Executing);
        }

        void InitializeHelp()
        {
            Command command = Command.Create("OBJImport.Help");
            command.Text = "Help";
            command.Hint = "Click to display the OBJ Import for SpaceClaim help file";
            command.Journal = false;
            command.Image = (System.Drawing.Image)Resources.GetObject("Help");
            command.Updating += new EventHandler<EventArgs>(Help_Updating);
            command.Executing += new EventHandler<EventArgs>(Help_Executing);
        }

        void InitializeRegister()
        {
            Command command = Command.Create("OBJImport.Register");
            command.Text = "Register";
            command.Hint = "Click to register your copy of OBJ Import for SpaceClaim";
            command.Journal = false;
            command.Image = (System.Drawing.Image)Resources.GetObject("Register");
            command.Updating += new EventHandler<EventArgs>(Register_Updating);
            command.Executing += new EventHandler<EventArgs>(Register_Executing);
        }

        void InitializeAbout()
        {
            Command command = Command.Create("OBJImport.About");
            command.Text = "About";
            command.Hint = "Click to display the OBJ Import for SpaceClaim about box";
            command.Journal = false;
            command.Image = (System.Drawing.Image)Resources.GetObject("About");
            command.Updating += new EventHandler<EventArgs>(About_Updating);
            command.Executing += new EventHandler<EventArgs>(About_Executing);
        }

        /// <summary>
        /// The manager is created on first access for the OBJImport.Resources base name in this
        /// assembly, and every later call reuses the same instance.
        /// </summary>
        static ResourceManager Resources
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("OBJImport.Resources", Assembly.GetExecutingAssembly());
                }
                return resourceManager;
            }
        }
    }
}
