/*
 * Base class for the view models; it adds nothing to the change-notifying class it extends.
 */
using System.Runtime.CompilerServices;
using Solsarex.Comun2.VO;

namespace Solsarex.FACT.App2.ViewModels
{
    public class BaseVM : NotificationObject
    {

        public BaseVM()
        {
        }

    }
}
