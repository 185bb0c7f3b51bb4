/*
 * Keeps the package, command set, editor factory and editor type GUIDs as constant strings, and
 * parses three of them into Guid values during static initialization.
 */
namespace Selbedex.AdvInstProjectEditor
{
    using System;

    /// <summary>
    /// Helper class that exposes all GUIDs used across VS Package.
    /// </summary>
    internal static class GuidList
    {
        /// <summary>
        /// Const strings can appear in attribute arguments, which accept only compile-time
        /// constants; this one has no parsed Guid field.
        /// </summary>
        public const string guidAdvInstProjectEditorPkgString = "85267c4c-4bfc-40bb-97c3-675639887cec";
        public const string guidAdvInstProjectEditorCmdSetString = "6dfa036a-614e-4a7a-b947-d3b469928f33";
        public const string guidAdvInstProjectEditorEditorFactoryString = "ae40a4d1-a614-4a08-b9e2-b74e011783ed";
        public const string guidAipViewerAdvInstProjectEditorString = "dfa640ba-5d77-4e9e-8caf-82a900ccb12e";

        /// <summary>
        /// A malformed string here would make the first use of the class throw a
        /// TypeInitializationException.
        /// </summary>
        public static readonly Guid guidAdvInstProjectEditorCmdSet = new Guid(GuidList.guidAdvInstProjectEditorCmdSetString);
        public static readonly Guid guidAdvInstProjectEditorEditorFactory = new Guid(GuidList.guidAdvInstProjectEditorEditorFactoryString);

        //  Guid of the editor type
        public static readonly Guid guidAipViewerAdvInstProjectEditor = new Guid(GuidList.guidAipViewerAdvInstProjectEditorString);
    }
}
