/*
 * Extends EstadoVO with an Albaran number; the base default constructor runs first, so each
 * instance still gets a fresh GUID.
 */
namespace Solsarex.FACT.WebApi2.VO
{
    public class Estado2VO : EstadoVO
    {
        private long _albaran;

        public Estado2VO()
        {
            _albaran = 0;
        }

        public long Albaran
        {
            get { return _albaran; }
            set { _albaran = value; OnPropertyChanged("Albaran"); }
        }
    
    }
}
