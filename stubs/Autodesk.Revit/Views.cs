// Stand-in for the building-design host's API: views, rendering and sun settings.
// Written from the calls of RevitConverter; not the host's code.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined = 0, Coarse = 1, Medium = 2, Fine = 3 }

    /// <summary>
    /// Only five view kinds exist here, while Revit's enum has many more, such as ceiling plans,
    /// schedules and sheets.
    /// </summary>
    public enum ViewType { Undefined, FloorPlan, Elevation, ThreeD, Section }

    public enum LightingSource { ExteriorSun, ExteriorSunAndArtificial, ExteriorArtificial, InteriorSun, InteriorSunAndArtificial, InteriorArtificial }

    public enum SunAndShadowType { StillImage, OneDayStudy, MultiDayStudy, Lighting }

    public class RenderingImageExposureSettings
    {
        public double ExposureValue { get; set; }
        public double Highlights { get; set; }
        public double Shadows { get; set; }
        public double Saturation { get; set; }
        public double WhitePoint { get; set; }
    }

    public class RenderingSettings
    {
        public LightingSource LightingSource { get; set; }
        public RenderingImageExposureSettings ExposureSettings { get; set; } = new RenderingImageExposureSettings();
        public RenderingImageExposureSettings GetRenderingImageExposureSettings() { return ExposureSettings; }
    }

    /// <summary>
    /// This is a plain object here, whereas in Revit these settings are an element of the document.
    /// </summary>
    public class SunAndShadowSettings
    {
        public SunAndShadowType SunAndShadowType { get; set; }
        /// <summary>Radians.</summary>
        public double Altitude { get; set; }
        /// <summary>Radians.</summary>
        public double Azimuth { get; set; }
        public bool RelativeToView { get; set; }
        public DateTime StartDateAndTime { get; set; }
        /// <summary>Hours from UTC.</summary>
        public double TimeZone { get; set; }
        /// <summary>Radians.</summary>
        public double Longitude { get; set; }
        /// <summary>Radians.</summary>
        public double Latitude { get; set; }
        public bool UsesDST { get; set; }
    }

    public class View : Element
    {
        private readonly HashSet<ElementId> hidden = new HashSet<ElementId>();
        private ViewDetailLevel detailLevel = ViewDetailLevel.Medium;

        public bool IsTemplate { get; set; }
        public bool CanBePrinted { get; set; } = true;
        public virtual ViewType ViewType { get { return ViewType.Undefined; } }
        public XYZ Origin { get; set; } = XYZ.Zero;
        public XYZ ViewDirection { get; set; } = XYZ.BasisZ;
        public XYZ UpDirection { get; set; } = XYZ.BasisY;
        public SunAndShadowSettings SunAndShadowSettings { get; set; } = new SunAndShadowSettings();
        public RenderingSettings RenderingSettings { get; set; } = new RenderingSettings();
        /// <summary>True when a view template controls the detail level.</summary>
        public bool DetailLevelLocked { get; set; }

        public RenderingSettings GetRenderingSettings() { return RenderingSettings; }

        public ViewDetailLevel DetailLevel
        {
            get { return detailLevel; }
            set
            {
                Document.CheckModifiable();
                CanModifyDetailLevel();
                detailLevel = value;
            }
        }

        /// <summary>Throws when a template locks the detail level.</summary>
        public bool CanModifyDetailLevel()
        {
            // Revit's CanModifyDetailLevel answers false in this case rather than throwing.
            if (DetailLevelLocked)
                throw new Exceptions.InvalidOperationException("The detail level is controlled by a view template.");
            return true;
        }

        public void HideElementsTemporary(ICollection<ElementId> elementIds)
        {
            foreach (var id in elementIds)
                hidden.Add(id);
        }

        /// <summary>
        /// Both calls fill the one set, and neither checks that the document is modifiable. In
        /// Revit, HideElements is a lasting change to the document and needs an open transaction.
        /// </summary>
        public void HideElements(ICollection<ElementId> elementIds) { HideElementsTemporary(elementIds); }

        public bool IsHidden(ElementId id) { return hidden.Contains(id); }
    }

    public class ViewOrientation3D
    {
        public ViewOrientation3D(XYZ eyePosition, XYZ upDirection, XYZ forwardDirection)
        {
            EyePosition = eyePosition; UpDirection = upDirection; ForwardDirection = forwardDirection;
        }
        public XYZ EyePosition { get; }
        public XYZ UpDirection { get; }
        public XYZ ForwardDirection { get; }
    }

    public class View3D : View
    {
        private bool sectionBox;

        public override ViewType ViewType { get { return ViewType.ThreeD; } }
        public bool IsPerspective { get; set; }
        /// <summary>Horizontal field of view for perspective views, radians.</summary>
        public double FieldOfView { get; set; } = Math.PI / 4;
        public double TargetDistance { get; set; } = 10;

        public bool IsSectionBoxActive
        {
            get { return sectionBox; }
            set { if (Document != null && Document.GetElement(Id) == this) Document.CheckModifiable(); sectionBox = value; }
        }

        /// <summary>Eye at Origin looking against ViewDirection (which points at the viewer).</summary>
        public ViewOrientation3D GetOrientation() { return new ViewOrientation3D(Origin, UpDirection, ViewDirection.Negate()); }
    }
}
