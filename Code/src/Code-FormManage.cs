/*
 * Declares the page kinds and login kinds; scene page and project-user login are zero.
 */
using Code.DataInfo;
using Code.Inface;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Code
{
    public enum EPageType
    {
        SCENE_PAGE = 0,
        WORDPDF_PAGE
    } ;

    public enum ELoginType
    {
        PROJECT_USER_LOGIN = 0,
        ADMIN_USER_LOGIN,
        COMMAND_USER_LOGIN,
        INVALID_USER_LOGIN
    }
}
