/*
 * Builds JavaScript source that defines cfHidePanel and sets a document-wide click handler that
 * hides the cf-panel element.
 */
namespace TalleVio
{
    public class HtmlFactory
    {
        public static string buildPanelJavascript(string id)
        {
            string onClick = "";
            onClick += "function cfHidePanel(){";
            onClick += "if(document.getElementById('cf-panel')){";
            onClick += "document.getElementById('cf-panel').style.display='none';";
            onClick += "}";
            onClick += "}";
            onClick += "document.onclick = function (e) {";
            onClick += "   e = e || window.event;";
            onClick += "   var element = e.target || e.srcElement;";
            // A click on any element except the one with the given id hides the panel; e.target or
            // e.srcElement covers both event models.
            onClick += "   if (element.id != '"+id+"') {";
            onClick += "     cfHidePanel();";
            onClick += "   }";
            onClick += " };";
            return onClick;
        }
    }

}
