using System;
using System.Collections;

namespace Com
{
	/// <summary>
	/// Wraps the standard component categories manager so callers get managed arrays instead of COM
	/// enumerators.
	/// </summary>
	public class CatInformation 
	{
		// COM Interfaces
		protected ComCat.ICatInformation m_CatInformation;

		public CatInformation()
		{
			uint result = 0;
			IntPtr CatInfoUnknw = IntPtr.Zero;
			object CatInfoInstance = null;
		
			// Creation is in-process only. A nonzero HRESULT becomes a COMException that carries
			// that code.
			result = Ole32.CoCreateInstance( ref Ole32.CLSID_StdComponentCategoriesMgr, 
												System.IntPtr.Zero,
												CLSCTX.CLSCTX_INPROC_SERVER,
												ref Ole32.IID_ICatInformation,
												ref CatInfoUnknw);

			if (result != 0)
				throw new System.Runtime.InteropServices.COMException(  @"Error creating instance of ICatInformation",
					(int) result);

			// The runtime callable wrapper holds its own reference. The raw pointer from
			// CoCreateInstance is therefore released as soon as it is wrapped.
			CatInfoInstance = System.Runtime.InteropServices.Marshal.GetObjectForIUnknown(CatInfoUnknw);
			System.Runtime.InteropServices.Marshal.Release(CatInfoUnknw);

			m_CatInformation = (ComCat.ICatInformation) CatInfoInstance;
		}

		
		public void Dispose()
		{
			
			//assign the IntPtr with the pointer to the object
			IntPtr myPtr = IntPtr.Zero;

			myPtr = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(m_CatInformation);
			//release the pointer
			System.Runtime.InteropServices.Marshal.Release(myPtr);
		}


		
		public System.Guid[] GetClassesofCategories(System.Guid[] Implemented,System.Guid[] Required)
		{

			uint cImplemented;
			uint cRequired;

			ArrayList GuidList = new ArrayList();

			ComCat.IEnumGUID RemEnumGUID = null;
			uint pceltFetched = 0;

			// A null array is passed with a count of zero, so the length of a null array is never
			// read.
			if (Implemented == null) cImplemented=0; else cImplemented =(uint) Implemented.Length;
			if (Required == null) cRequired = 0; else cRequired = (uint) Required.Length;

			RemEnumGUID = m_CatInformation.RemoteEnumClassesOfCategories(cImplemented, 
																						Implemented,
																						cRequired,
																						Required);
		

			//start enumerating
			RemEnumGUID.Reset();

			// Fetches one GUID per call and stops at the first call that returns fewer than one.
			// An empty enumerator yields an empty array, never null.
			do {
				//variable for the enumeration
				System.Guid EnumGuid = new System.Guid();

				//enumerate the guids
				pceltFetched = RemEnumGUID.Next(1,ref EnumGuid);
				
				//add the guid to the list.
				if (pceltFetched == 1) GuidList.Add(EnumGuid);
			}while(pceltFetched == 1);


			//convert the List of guids to an array of guids
			return (System.Guid[])GuidList.ToArray(System.Type.GetType("System.Guid") );
		}



		
		public System.Guid[] GetClassesofImplCategories(System.Guid[] Implemented)
		{

			//use the generic call to retrieve the data
			return GetClassesofCategories(Implemented, null);

		}


		
		public System.Guid[] GetClassesofReqCategories(System.Guid[] Required)
		{

			//use the generic call to retrieve the data
			return GetClassesofCategories(null,Required);

		}


		
		public ComCat.CATEGORYINFO[] GetCategories(uint LcId)
		{

			ComCat.CATEGORYINFO EnumCatGuid = new ComCat.CATEGORYINFO();
			ArrayList RequestedCategories = new ArrayList();
			uint pceltFetched = 0;

			ComCat.IEnumCATEGORYINFO EnumCatInfo = m_CatInformation.EnumCategories(LcId);

			//start enumerating
			EnumCatInfo.Reset();

			do {
				//initialize the categoryInfo to enumerate
				EnumCatGuid = new ComCat.CATEGORYINFO();

				//enumerate the guids
				pceltFetched = EnumCatInfo.Next(1,ref EnumCatGuid);
				
				//add the guid to the list.
				if (pceltFetched == 1) RequestedCategories.Add(EnumCatGuid);
			}while(pceltFetched == 1);



			// The element type comes from the last struct, which is always assigned, so the typed
			// array builds even when nothing was fetched.
			return (ComCat.CATEGORYINFO[])RequestedCategories.ToArray(EnumCatGuid.GetType() );
		}



		
		public System.Guid[] GetImplementedCategoriesOfClass(System.Guid ClassId)
		{
			ArrayList RequestedCategories = new ArrayList();
			uint pceltFetched = 0;

			ComCat.IEnumGUID EnumImplCatGuids =  m_CatInformation.EnumImplCategoriesOfClass(ref ClassId);

			//start enumerating
			EnumImplCatGuids.Reset();

			do {
				//variable for the enumeration
				System.Guid EnumGuid = new System.Guid();

				//enumerate the guids
				pceltFetched = EnumImplCatGuids.Next(	1,
																ref EnumGuid);
				
				//add the guid to the list.
				if (pceltFetched == 1) RequestedCategories.Add(EnumGuid);
			}while(pceltFetched == 1);



			return (System.Guid[])RequestedCategories.ToArray(System.Type.GetType("System.Guid") );
		}


		
		public System.Guid[] GetRequiredCategoriesOfClass(System.Guid ClassId)
		{

			ArrayList RequestedCategories = new ArrayList();
			uint pceltFetched = 0;

			ComCat.IEnumGUID EnumImplCatGuids =  m_CatInformation.EnumReqCategoriesOfClass(ref ClassId);

			//start enumerating
			EnumImplCatGuids.Reset();

			do {
				//variable for the enumeration
				System.Guid EnumGuid = new System.Guid();

				//enumerate the guids
				pceltFetched = EnumImplCatGuids.Next(1,ref EnumGuid);
				
				//add the guid to the list.
				if (pceltFetched == 1) RequestedCategories.Add(EnumGuid);
			}while(pceltFetched == 1);



			return (System.Guid[])RequestedCategories.ToArray(System.Type.GetType("System.Guid") );
		}


		
		public string GetCategoryDescription(System.Guid CatId,uint LcId)
		{
			// CatId goes by ref only because the interop signature needs it; the caller's value is
			// a copy and is not affected.
			return m_CatInformation.GetCategoryDesc(ref CatId,LcId);
		}
	}
}
