/*
 * Builds a daylight system for the chosen 3D view and queues it on MaxBridge. ExportDayLight uses
 * the view's lighting source to decide whether a skylight is wanted and creates a native daylight
 * handle through Util. It then fills that handle in two steps. ProcessSunAndSky turns the Revit
 * sun settings (radians, project north, a sun that may be relative to the view) into degrees, a
 * local date, a location and a shadow flag. ProcessExposureControl copies the view's rendering
 * exposure values. If the exposure step throws a Revit internal error, the error is logged and the
 * daylight is still queued with the sun data already set.
 */
using Autodesk.Revit.DB;
using System;

namespace RevitConverter
{
    class DaylightConverter
    {
        /// <summary>
        /// Program calls this only when sun-and-sky import is enabled. The scale factor converts
        /// Revit units to target units and affects only the sun distance.
        /// </summary>
        static public void ExportDayLight(View3D view, float revitToMaxScaleFactor)
        {

            var lightingSource = view.GetRenderingSettings().LightingSource;
			// A skylight is requested only for the four lighting sources that include the sun.
			// Artificial-only and other sources give false.
			bool bCreateSkylight = (lightingSource == LightingSource.ExteriorSun ||
					lightingSource == LightingSource.InteriorSun ||
					lightingSource == LightingSource.ExteriorSunAndArtificial ||
					lightingSource == LightingSource.InteriorSunAndArtificial);
            // The returned IntPtr is a native handle. The calls below fill it, and QueueDayLight
            // hands it on. It is not released in this class.
            var pDayLight = Util.IEDB_CreateDayLight(bCreateSkylight);
            ProcessSunAndSky(pDayLight, view, revitToMaxScaleFactor);
            // Reading exposure settings can raise a Revit InternalException. Catching it here
            // keeps the sun data already written and still lets the daylight be queued.
            try
            {
                ProcessExposureControl(pDayLight, view.GetRenderingSettings());
            }
            catch (Autodesk.Revit.Exceptions.InternalException e)
            {
                Util.Log("Error: ProcessExposureControl failed to complete");
                Util.LogException(e);
            }

            // The handle is queued whether or not the exposure step succeeded.
            MaxBridge.Instance.QueueDayLight(pDayLight);
        }

        // Convert the revut sun and sky setting to the the convention in 3ds Max
        static private void ProcessSunAndSky(IntPtr pDayLight, View3D view, float revitToMaxScaleFactor)
        {
            // get settings, sunnShadowtingType, and sun and sky setting on each file
            SunAndShadowSettings setting = view.SunAndShadowSettings;

            // see whether the sun is on - when no sun, no shadows
            bool bShadow = setting.SunAndShadowType !=
                        SunAndShadowType.Lighting;

            // get the orientation
            double northAngle = CompatibilityShims.GetProjectPositionShim(view.Document.ActiveProjectLocation, XYZ.Zero).Angle;

            // Revit gives altitude and azimuth in radians. They are converted to degrees only
            // after the optional view-relative correction below.
            double altitude = setting.Altitude;
            double azimuth = setting.Azimuth;

            // transform to the view coordinates when they are not the view depended.
            if (setting.RelativeToView)
            {
                // For a view-relative sun, the azimuth is applied as a rotation of the view
                // direction about the view's up axis. This gives a horizontal reference direction
                // viewZ.
                var viewZ = Transform.CreateRotation(view.UpDirection, -azimuth).OfVector(view.ViewDirection);
                // The sun direction is viewZ tilted by the altitude about the axis perpendicular
                // to both up and viewZ, then normalized.
                var daydir = Transform.CreateRotation(view.UpDirection.CrossProduct(viewZ), altitude).OfVector(viewZ).Normalize();

                // The azimuth is re-measured in world space as the angle from -Y around +Z, minus
                // the project's north angle, so the result no longer depends on the view.
                azimuth = daydir.AngleOnPlaneTo(XYZ.BasisY.Negate(), XYZ.BasisZ) - northAngle;
                // AngleTo(+Z) is the angle from the zenith, and subtracting pi/2 makes it relative
                // to the horizontal plane. For example, a direction 60° from +Z gives 60° - 90° =
                // -30°.
                altitude = daydir.AngleTo(XYZ.BasisZ) - Math.PI / 2;
            }

            // convert from radian to degree
            azimuth /= (Math.PI / 180.0);
            // Dividing by pi/180 converts radians to degrees, so pi/4 becomes 45.
            altitude /= (Math.PI / 180.0);

            // sun color multiplier
            float color_scaler = 100.0f;
            // sun distance multiplier
            float distToOrigin = 400.0f * revitToMaxScaleFactor;
            // The project north angle is passed on in degrees as the beta angle. It uses the same
            // conversion as the sun angles.
            float beta_angle = (float)(northAngle / (Math.PI / 180.0));

            // set the parameters on Max sun system
            //
            var DateTimeLocal = setting.StartDateAndTime.ToLocalTime();
            // The time zone value from the settings is passed through as a float without
            // conversion.
            float TimeZone = (float)setting.TimeZone;
            // Longitude and latitude arrive in radians and are converted to degrees, so 0.5 rad
            // becomes about 28.65.
            float Longitude = (float)(setting.Longitude / (Math.PI / 180.0));
            float Latitude = (float)(setting.Latitude / (Math.PI / 180.0));

            // Logs the DateTimeKind of the stored start time together with its raw, local and UTC
            // renderings. A time-zone shift between the stored value and what is sent can then be
            // traced in the log.
            Util.Log(setting.StartDateAndTime.Kind
                + " datetime=" + setting.StartDateAndTime
                + " asLocalDatetime=" + DateTimeLocal
                + " toUniversalTime=" + setting.StartDateAndTime.ToUniversalTime()
                );

            // Only year through minute of the local-time conversion are sent, so seconds are
            // dropped. Azimuth and altitude are sent in degrees, and the shadow flag is true
            // unless the sun type is lighting-only.
            Util.IEDB_DayLight_SetSunPositioner(pDayLight, color_scaler, distToOrigin, beta_angle,
                    DateTimeLocal.Year, DateTimeLocal.Month, DateTimeLocal.Day,
                    DateTimeLocal.Hour, DateTimeLocal.Minute, setting.UsesDST, TimeZone, Longitude, Latitude, (float)azimuth, (float)altitude, bShadow);
        }

        // Convert the exposure setting
        static private void ProcessExposureControl(IntPtr pDayLight, RenderingSettings renderingSettings)
        {
            // set up default value
            float Fstop = 8.0f;
            float film_speed = 0.25f;
            float exposure_f_number = 1.0f;
            float highligh_dump = 0.2f; // highligh_dump is provided different default value for each control
            float white_saturation = 1.0f;
            float temperature = 6500.0f;

            // Every default above except exposure_f_number is overwritten from these settings. The
            // f-number therefore always goes out as 1.0.
            RenderingImageExposureSettings exp = renderingSettings.GetRenderingImageExposureSettings();

            Fstop = (float)exp.ExposureValue;
            film_speed = (float)exp.Highlights;
            highligh_dump = (float)exp.Shadows;
            white_saturation = (float)exp.Saturation;
            temperature = (float)exp.WhitePoint;

            // Writes the values into the same daylight handle that ProcessSunAndSky filled.
            Util.IEDB_DayLight_SetExposureControl(pDayLight, Fstop, film_speed, exposure_f_number,
                highligh_dump, white_saturation, temperature);


        }
    }
}
