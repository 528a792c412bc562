/*
 * Defines the short-backed alert levels stored for VIP persons; the second member implicitly takes
 * value 2.
 */
namespace ElbeRel.Model
{    
    class VIPAlertType
    {
        public enum AlertType : short
        {
            VIP = 1,
            Ostrzegaj,            
            Wstrzymaj = 6 
        };


        /*
         * VIP:         1
         * Ostrzegaj:   2
         * Wstrzymaj:   6
         * */
    }
}
