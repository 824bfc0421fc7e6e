/*
 * An ASP.NET AJAX extender that attaches a client-side behavior to a ListBox and passes it four
 * button image URLs, a container CSS class and two labels. GetScriptDescriptors builds the
 * behavior's settings at render time, and GetScriptReferences points the page at the behavior
 * script embedded in the assembly. When the container class keeps its default value, OnLoad also
 * links an embedded default stylesheet into the page. The CODE_ANALYSIS symbol keeps the
 * SuppressMessage attributes below in the compiled assembly.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.Design;

namespace QualeNex.ExtendedListBox
{
    /// <summary>
    /// Limits the extender's TargetControlID to ListBox controls.
    /// </summary>
    [TargetControlType(typeof(System.Web.UI.WebControls.ListBox))]
    public class ListBoxExtenderControl : ExtenderControl
    {
        /// <summary>
        /// Each constant is used both as the constructor's starting value and in a DefaultValue
        /// attribute, so the designer treats the starting value as the default.
        /// </summary>
        private const string DEFAULT_CATALOGVALUESLABEL = "Available values";
        private const string DEFAULT_CONTAINERCSSCLASS = "extendedListBoxContainer";
        private const string DEFAULT_SELECTEDVALUESLABEL = "Selected values";

        public ListBoxExtenderControl()
        {
            ContainerCssClass = DEFAULT_CONTAINERCSSCLASS;
            SelectedValuesLabel = DEFAULT_SELECTEDVALUESLABEL;
            CatalogValuesLabel = DEFAULT_CATALOGVALUESLABEL;
        }

        [DefaultValue(DEFAULT_CATALOGVALUESLABEL)]
        public string CatalogValuesLabel { get; set; }

        [DefaultValue(DEFAULT_CONTAINERCSSCLASS)]
        public string ContainerCssClass { get; set; }

        /// <summary>
        /// Each image URL property falls back to an embedded arrow image when null or empty.
        /// </summary>
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Design", "CA1056",
            Justification = "We can't use UrlEditor with an Uri object.")]
        public string MoveAllToSelectedImageUrl { get; set; }

        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Design", "CA1056",
            Justification = "We can't use UrlEditor with an Uri object.")]
        public string MoveAllToUnselectedImageUrl { get; set; }

        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Design", "CA1056",
            Justification = "We can't use UrlEditor with an Uri object.")]
        public string MoveToSelectedImageUrl { get; set; }

        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [SuppressMessage("Microsoft.Design", "CA1056",
            Justification = "We can't use UrlEditor with an Uri object.")]
        public string MoveToUnselectedImageUrl { get; set; }

        [DefaultValue(DEFAULT_SELECTEDVALUESLABEL)]
        public string SelectedValuesLabel { get; set; }

        /// <summary>
        /// Each image property goes through the same choice. A value such as "~/img/r.png" is
        /// passed to ResolveClientUrl to get a client-relative path, while an empty value yields a
        /// WebResource URL for the matching embedded PNG.
        /// </summary>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
        {
            // The type name must match the client class defined in the embedded script, and the
            // behavior binds to the target's rendered ClientID.
            ScriptBehaviorDescriptor behaviorDescriptor =
                new ScriptBehaviorDescriptor("QualeNex.ExtendedListBox.ListBoxExtenderBehavior", targetControl.ClientID);
            behaviorDescriptor.AddProperty("moveToSelectedImageUrl",
                !string.IsNullOrEmpty(MoveToSelectedImageUrl) ?
                ResolveClientUrl(MoveToSelectedImageUrl) :
                Page.ClientScript.GetWebResourceUrl(typeof(ListBoxExtenderControl), "QualeNex.ExtendedListBox.Resources.RightArrowHS.png"));
            behaviorDescriptor.AddProperty("moveToUnselectedImageUrl",
                !string.IsNullOrEmpty(MoveToUnselectedImageUrl) ?
                ResolveClientUrl(MoveToUnselectedImageUrl) :
                Page.ClientScript.GetWebResourceUrl(typeof(ListBoxExtenderControl), "QualeNex.ExtendedListBox.Resources.LeftArrowHS.png"));
            behaviorDescriptor.AddProperty("moveAllToSelectedImageUrl",
                !string.IsNullOrEmpty(MoveAllToSelectedImageUrl) ?
                ResolveClientUrl(MoveAllToSelectedImageUrl) :
                Page.ClientScript.GetWebResourceUrl(typeof(ListBoxExtenderControl), "QualeNex.ExtendedListBox.Resources.DoubleRightArrowHS.png"));
            behaviorDescriptor.AddProperty("moveAllToUnselectedImageUrl",
                !string.IsNullOrEmpty(MoveAllToUnselectedImageUrl) ?
                ResolveClientUrl(MoveAllToUnselectedImageUrl) :
                Page.ClientScript.GetWebResourceUrl(typeof(ListBoxExtenderControl), "QualeNex.ExtendedListBox.Resources.DoubleLeftArrowHS.png"));
            behaviorDescriptor.AddProperty("containerCssClass", ContainerCssClass);
            behaviorDescriptor.AddProperty("catalogValuesLabel", CatalogValuesLabel);
            behaviorDescriptor.AddProperty("selectedValuesLabel", SelectedValuesLabel);
            // Only one descriptor is produced, so the script sees a single behavior per extender.
            yield return behaviorDescriptor;
        }

        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // GetType() resolves to the runtime type, so a subclass in another assembly would look
            // for the script in that assembly.
            yield return new ScriptReference("QualeNex.ExtendedListBox.ListBoxExtenderBehavior.js", GetType().Assembly.FullName);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A custom container class gets no stylesheet injected, since the default styles only
            // target the default class.
            if (ContainerCssClass == DEFAULT_CONTAINERCSSCLASS)
            {
                Control header = Page.Header;
                // Page.Header is null when the head element is not marked runat=server. In that
                // case the link goes first in the page's own control collection.
                if (header == null)
                {
                    header = Page;
                }

                // AddAt(0) places the link before any other header content.
                header.Controls.AddAt(0,
                    new LiteralControl(string.Format(CultureInfo.InvariantCulture, "<link rel='stylesheet' type='text/css' href='{0}' />",
                        this.Page.ClientScript.GetWebResourceUrl(typeof(ListBoxExtenderControl), "QualeNex.ExtendedListBox.Resources.ExtendedListBoxDefaultStyle.css"))));
            }
        }
    }
}
