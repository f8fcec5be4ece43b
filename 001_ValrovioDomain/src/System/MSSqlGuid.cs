#region Using Directives

using System;
	using System.Runtime.InteropServices; 

#endregion


namespace Valrovio.Domain.System
{
    /// <summary>
    /// SQL Server does not return GUID using a sequential spread, instead it randomizes the sort which can impact performance
    /// To get around this, you can use the provided functionality to generate the GUID in a sequential manner. 
    /// Note that only 2005+ beyond will return a sequential GUID when performing a database query.
    /// </summary>
       public class MSSqlGuid { 
			//UuidCreateSequential function, part of rpcrt4.dll 
			//Used for COM 
			[DllImport("rpcrt4.dll", SetLastError = true)] 
			private static extern int UuidCreateSequential(out Guid guid); 
 
			/// <summary>
			/// The return code of UuidCreateSequential is ignored, so a failed call still yields a
			/// Guid built from whatever the out value holds.
			/// </summary>
			public static Guid NewSequentialId() 
			{ 
				Guid SequentialGuid; 
				UuidCreateSequential(out SequentialGuid); 
				
				byte[] OriginalGuidBytes = SequentialGuid.ToByteArray(); 
				byte[] NewGuidBytes = new byte[16]; 
 
				//Reverse the first 8 bytes to match SQL Server's byte order 
				NewGuidBytes[3] = OriginalGuidBytes[0]; 
				NewGuidBytes[2] = OriginalGuidBytes[1]; 
				NewGuidBytes[1] = OriginalGuidBytes[2]; 
				NewGuidBytes[0] = OriginalGuidBytes[3]; 
				NewGuidBytes[5] = OriginalGuidBytes[4]; 
				NewGuidBytes[4] = OriginalGuidBytes[5]; 
				NewGuidBytes[7] = OriginalGuidBytes[6]; 
				NewGuidBytes[6] = OriginalGuidBytes[7]; 
				// Bytes 8 to 15 are already in the order the Guid constructor expects, so they are
				// copied unchanged.
				for (int i = 8; i < 16; i++) 
				{ 
					NewGuidBytes[i] = OriginalGuidBytes[i]; 
				} 
 
				Guid finalGuid = new Guid(NewGuidBytes);
				return finalGuid;
			} 
		} 
	} 
