/*
 * Creates a new Guid through the Windows RPC runtime's UuidCreate and turns its status code into a
 * result. Status zero returns the Guid; any other status throws an exception whose message names
 * the status or, for unlisted codes, gives its number.
 */
using System;
using System.Runtime.InteropServices;

namespace ElbeRel.Model
{
    public class GUUID
    {
        [DllImport ("rpcrt4.dll", SetLastError=true)]
            private static extern int UuidCreateSequential(out Guid guid);
	    [DllImport ("rpcrt4.dll", SetLastError=true)]
            private static extern int UuidCreate(out Guid guid);
    
        private const int RPC_S_OK = 0;
	    private const int RPC_S_OUT_OF_MEMORY = 14;
	    private const int RPC_S_UUID_NO_ADDRESS = 1739;
	    private const int RPC_S_UUID_LOCAL_ONLY = 1824;

    public static Guid GetNewGUID()
    {
        Guid guid;
	    int rslt = UuidCreate(out guid);
	    // Only RPC_S_OK returns. Every other status throws, including the local-only result, so
	    // callers never receive a Guid created under a nonzero status.
	    switch (rslt){
	    case RPC_S_OK:
            return guid;
	    case RPC_S_OUT_OF_MEMORY:
		    throw new Exception("UuidCreate returned RPC_S_OUT_OF_MEMORY");
	    case RPC_S_UUID_NO_ADDRESS:
            throw new Exception("UuidCreate returned RPC_S_UUID_NO_ADDRESS");
	    case RPC_S_UUID_LOCAL_ONLY:
		    throw new Exception("UuidCreate returned RPC_S_UUID_LOCAL_ONLY");
	    default:
            throw new Exception("UuidCreate returned an un expected value = " + rslt.ToString());
	    }
    	
    }
    

    }
}
