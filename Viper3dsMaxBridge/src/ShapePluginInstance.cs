using Autodesk.Max.MaxPlus;

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// This class is responsible for representing instances of 
    /// procedural shapes inside of 3dsMax.
    /// </summary>
    public class ShapePluginInstance 
        : ShapeUpdaterPluginInstance
    {
        #region Constructors

        public ShapePluginInstance(
            PluginDefinition defn,
            ReferenceMaker owner)
            : base(defn, owner)
        {
        }

        #endregion //Constructors



        #region Methods

        /// <summary>
        /// Create or update the plugin definition for the given class id
        /// and create a shape instance of it.
        /// </summary>
        /// <param name="classIdHigh">High id of class.</param>
        /// <param name="classIdLow">Low id of class.</param>
        /// <param name="xmlFile">Path to the plugin definition file.</param>
        /// <param name="owner">Reference maker that owns this plugin definition.</param>
        static public ShapePluginInstance CreateInstance(
            uint classIdHigh,
            uint classIdLow,
            string xmlFile,
            ReferenceMaker owner)
        {
            // The definition is created or updated before the instance, so the instance is always
            // bound to the current contents of the definition file.
            var defn = PluginDefinition.CreateOrUpdatePlugin(
                classIdHigh, classIdLow, xmlFile);

            return new ShapePluginInstance(defn, owner);
        }

        #endregion //Methods
    }
}
