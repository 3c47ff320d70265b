/*
 * Carries the display strings for one saved project entry, namely name, project name, location and
 * creation time, in backing fields behind read-write properties.
 */
namespace LorreNo.FileStorage
{
    public class LoadProjectModel
    {
        string name;
        string projectName;
        string projectLocation;
        string createdAt;
        
        /// <summary>
        /// Leaves all four fields null until the setters fill them.
        /// </summary>
        public LoadProjectModel()
        {
        }
        public LoadProjectModel(string name, string projectName, string projectLocation, string createdAt)
        {
            this.name = name;
            this.projectName = projectName;
            this.projectLocation = projectLocation;
            this.createdAt = createdAt;

        }

        public string Name { set { name = value; } get { return name; } }
        public string ProjectName { set { projectName = value; } get { return projectName; } }
        public string ProjectLocation { set { projectLocation = value; } get { return projectLocation; } }
        /// <summary>
        /// The creation time is kept as text, so any date formatting must happen before it is
        /// stored here.
        /// </summary>
        public string CreatedAt { set { createdAt = value; } get { return createdAt; } }

    }

}
