/*
 * Turns a workflow file's relative path into a new instance of its activity type, matching exact
 * strings and returning null for unknown paths.
 */
namespace UiPath
{
    public static class MapFilePathToActivity_93063903935340c8aab522ec692cb083
    {
        public static System.Activities.Activity MapFilePathToActivity(string relativePath)
        {
            if (relativePath == "Flowchart.xaml")
            {
                // CreateInstance loads the named assembly and returns an ObjectHandle, and Unwrap
                // yields the object that is then cast to Activity.
                return (System.Activities.Activity)System.Activator.CreateInstance("Capstone_Flowchart", "Capstone.Flowchart").Unwrap();
            }
            if (relativePath == "ByVBA.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("Capstone_ByVBA", "Capstone.ByVBA").Unwrap();
            }
            if (relativePath == "ExtractOriginPageIndex.xaml")
            {
                return (System.Activities.Activity)System.Activator.CreateInstance("Capstone_ExtractOriginPageIndex", "Capstone.ExtractOriginPageIndex").Unwrap();
            }
            // Matching is case-sensitive, so "flowchart.xaml" also returns null.
            return null;
        }
    }
}
