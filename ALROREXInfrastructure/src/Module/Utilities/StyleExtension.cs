using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Media.Effects;
using System.Linq;
using System.Reflection;
using System.IO;

namespace ALROREX.Infrastructure.Module.Utilities
{
    /// <summary>
    /// Style extension class that contains all the style operations 
    /// </summary>
    public static class StyleExtension
    {
        /// <summary>
        /// A string that indicates the file name of the assembly of style
        /// </summary>
        private static string _StyleAssemblyFileName = string.Format("{0}\\{1}", Directory.GetCurrentDirectory(), "Styles.Standard.dll");
        /// <summary>
        /// A string that indicates the full name of the type of style
        /// </summary>
        private static string _StyleTypeName = "ALROREX.Styles.OfficeStyle";

        /// <summary>
        /// Cached type of the default style dictionary; it stays null and is tried again on each
        /// call while the style assembly cannot be loaded.
        /// </summary>
        private static Type TypeToCheck;
        private static IEnumerable<DependencyProperty> excludingProperties = new List<DependencyProperty>();

        /// <summary>
        /// Get resource without all the triggers that effect performance
        /// </summary>
        public static ResourceDictionary GetPerformanceResource(ResourceDictionary officeStyle)
        {
            Debug.Assert(officeStyle != null);

            object temp;
            Style style;
            // Only merged dictionaries are scanned; resources stored directly in the top
            // dictionary are left as they are.
            foreach (ResourceDictionary resourceDictionary in officeStyle.MergedDictionaries)
            {
                if (resourceDictionary == null) continue;

                foreach (object key in resourceDictionary.Keys)
                {
                    // Reading a value can throw while a resource is being built; such keys are
                    // skipped and the scan goes on.
                    if (TryGetValue(resourceDictionary, key, out temp))
                    {
                        style = temp as Style;
                        // Non-style values become null after the cast, and the overload returns at
                        // once for null.
                        RemoveTriggersWithUsedProperty(style);
                    }
                }
            }

            return officeStyle;
        }

        /// <summary>
        /// Change all styles to performance style
        /// </summary>
        public static void ActivePerformance(this Application application)
        {
            // A fresh copy of the style dictionary is loaded, cleaned and swapped in, replacing
            // the current resources entirely.
            ResourceDictionary temp = CreateDefaultResource();

            // Resources are only replaced when they are of the same type as the default style
            // dictionary.
            if (application.Resources != null && CheckResourceType(application.Resources.GetType()))
            {
                application.Resources = GetPerformanceResource(temp);
            }
        }

        /// <summary>
        /// Change specified element to performance style
        /// </summary>
        public static void ActivePerformance(this FrameworkElement element)
        {
            Debug.Assert(element != null);
            ResourceDictionary defaultResource = CreateDefaultResource();
            if (defaultResource == null) return;

            // Otherwise only the element's own type style is taken from the default dictionary and
            // cleaned.
            if (element.Resources != null && CheckResourceType(element.Resources.GetType()))
                element.Resources = GetPerformanceResource(defaultResource);
            else
                element.Style = RemoveQuantitySetter(element.GetType(), defaultResource);
        }

        /// <summary>
        /// Create default Standard resource dictionary
        /// </summary>
        private static ResourceDictionary CreateDefaultResource()
        {
            ResourceDictionary StyleResource = null;

            // Any load or create failure gives null, so callers have to handle a missing style
            // assembly.
            try
            {
                Assembly StandardAssembly = Assembly.LoadFile(_StyleAssemblyFileName);

                if (StandardAssembly != null)
                    StyleResource = (ResourceDictionary)StandardAssembly.CreateInstance(_StyleTypeName);

                return StyleResource;
            }
            catch
            {
                return StyleResource;
            }
        }

        /// <summary>
        /// Try to get the specified key from the resource dictionary
        /// </summary>
        private static bool TryGetValue(ResourceDictionary resourceDictionary, object key, out object value)
        {
            try
            {
                value = resourceDictionary[key];
                return true;
            }
            catch
            {
                value = null;
                return false;
            }
        }

        /// <summary>
        /// Check whether the specified type is the same as default style resource type
        /// </summary>
        private static bool CheckResourceType(Type resourceType)
        {
            Debug.Assert(resourceType != null);

            if (TypeToCheck == null)
            {
                ResourceDictionary defaultResource = CreateDefaultResource();
                TypeToCheck = defaultResource != null ? defaultResource.GetType() : null;
            }

            return TypeToCheck != null ? TypeToCheck.Equals(resourceType) : false;
        }

        /// <summary>
        /// Remove all the triggers and change with specific properties from one style
        /// </summary>
        private static Style RemoveTriggersWithUsedProperty(Style style, IEnumerable<DependencyProperty> properties)
        {
            if (style == null) return null;

            // Setters are copied to an array first because matching ones are removed from the live
            // collection during the loop.
            foreach (SetterBase setterBase in style.Setters.ToArray())
            {
                Setter setter = setterBase as Setter;
                if (setter == null) continue;
                var template = setter.Value as FrameworkTemplate;
                if (template != null)
                {
                    var triggrs = GetTriggersFromTemplate(template);
                    if (triggrs != null)
                    {
                        // Triggers are copied to an array because triggers are removed while
                        // iterating; a trigger that sets several excluded properties may be
                        // removed more than once.
                        foreach (TriggerBase triggerBase in triggrs.ToArray())
                        {
                            var trigger = triggerBase as Trigger;
                            if (trigger != null)
                            {
                                foreach (SetterBase sb in trigger.Setters)
                                {
                                    var setterInner = sb as Setter;
                                    // Any trigger in a template that sets an excluded property is
                                    // removed whole, together with its other setters.
                                    if (properties.Contains(setterInner.Property))
                                        triggrs.Remove(triggerBase);
                                }
                            }
                        }
                    }
                }
                else if (properties.Contains(setter.Property))
                {
                    style.Setters.Remove(setterBase);
                }
            }

            return style;
        }

        /// <summary>
        /// Remove all the triggers and change with specific properties from one style
        /// </summary>
        private static Style RemoveTriggersWithUsedProperty(Style style)
        {
            return RemoveTriggersWithUsedProperty(style, ExcludingProperties);
        }

        /// <summary>
        /// Fetch the specified style from one resource and clean some setters in this style
        /// </summary>
        /// <param name="type">Specified type</param>
        /// <param name="resourceDictionary">Resource</param>
        private static Style RemoveQuantitySetter(Type type, ResourceDictionary resourceDictionary)
        {
            Debug.Assert(type != null && resourceDictionary != null);

            Style style = resourceDictionary[type] as Style;
            if (style != null) RemoveTriggersWithUsedProperty(style);

            return style;
        }

        /// <summary>
        /// Get triggers from template(ControlTemplate or DataTemplate)
        /// </summary>
        /// <param name="template">Template resource</param>
        private static TriggerCollection GetTriggersFromTemplate(FrameworkTemplate template)
        {
            Debug.Assert(template != null);

            TriggerCollection triggerCollection = null;

            // A ControlTemplate's triggers are used first; the DataTemplate is checked only when
            // none were found.
            ControlTemplate controlTemplate = template as ControlTemplate;
            if (controlTemplate != null)
                triggerCollection = controlTemplate.Triggers;
            if (triggerCollection == null)
            {
                //template is DataTemplate
                DataTemplate dataTemplate = template as DataTemplate;
                if (dataTemplate != null)
                    triggerCollection = dataTemplate.Triggers;
            }

            return triggerCollection;
        }

        /// <summary>
        /// Get all the properties that are prepared to be excluded
        /// </summary>
        /// <remarks>
        /// All the things are prepared to be put in template
        /// </remarks>
        public static IEnumerable<DependencyProperty> ExcludingProperties
        {
            get
            {
                // The list is filled lazily on first read with the bitmap effect and effect
                // properties, the visual effects that make rendering costly.
                if (excludingProperties.Count() == 0)
                {
                    List<DependencyProperty> properties = excludingProperties as List<DependencyProperty>;
                    properties.Add(UIElement.BitmapEffectProperty);
                    properties.Add(UIElement.EffectProperty);
                }

                return excludingProperties;
            }
        }
    }
}
