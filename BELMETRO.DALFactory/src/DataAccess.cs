/*
 * Creates data-access objects for each entity interface by loading the SQLite assembly by name and
 * instantiating the class whose full name is the assembly name plus a class suffix. Each public
 * factory method builds that name and passes it to CreateObject. CreateObject looks the name up in
 * the shared web cache through DataCache and uses reflection only on a miss, storing the new
 * instance under that name. Later calls for the same entity therefore return the same object until
 * the cache drops it. The factory method then casts the result to the entity's interface.
 * CreateObjectNoCache does the same load without touching the cache.
 */
using System;
using System.Reflection;
using BELMETRO.IDAL;
using BELMETRO.Common;

namespace BELMETRO.DALFactory
{
	/// <summary>
	/// Abstract Factory pattern to create the DAL
	/// </summary>
	public sealed class DataAccess
	{
        /// <summary>
        /// Name of the assembly holding the concrete DAL classes; each factory method appends a
        /// class name to it, e.g. "BELMETRO.SQLiteDAL.TX_user".
        /// </summary>
        private static readonly string AssemblyPath = "BELMETRO.SQLiteDAL";

        /// <summary>
        /// 不实用缓存
        /// </summary>
        private static Object CreateObjectNoCache(string AssemblyPath, string classNamespace)
        {
            // Assembly.Load throws when the assembly cannot be loaded, and a throwing constructor
            // also raises an exception; the catch turns these into a null return.
            try
            {
                // CreateInstance returns null when no type has this name, and each call constructs
                // a fresh instance.
                object objType = Assembly.Load(AssemblyPath).CreateInstance(classNamespace);
                return objType;
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// The cache key is the full class name alone, so any other code that caches under the same
		/// string shares the entry.
		/// </summary>
		private static Object CreateObject(string AssemblyPath, string classNamespace)
		{
			
			// On a hit the stored instance is returned as is, so every request asking for the same
			// entity shares one object while it stays cached.
			object objType = DataCache.GetCache(classNamespace);

			if (objType == null)
			{
				// If CreateInstance returns null, Insert rejects the null value and the empty
				// catch leaves objType null. If only the caching step fails, the new instance is
				// returned uncached.
				try
				{
					objType = Assembly.Load(AssemblyPath).CreateInstance(classNamespace); 
					DataCache.SetCache(classNamespace, objType);// 写入缓存
				}
				catch
				{}
			}
			// A null result caches nothing, so the next call tries the load again.
			return objType;
		}
        /// <summary>
        /// Example: the name built here is "BELMETRO.SQLiteDAL.SysManage". The cast throws
        /// InvalidCastException if that class does not implement ISysManage, while a null object
        /// casts to null.
        /// </summary>
        public static ISysManage CreateSysManage()
        {
            string classNamespace = AssemblyPath + ".SysManage";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ISysManage)objType;
        }
        public static ITX_BasicInfo CreateTX_BasicInfo()
        {
            string classNamespace = AssemblyPath + ".TX_BasicInfo";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_BasicInfo)objType;
        }
        public static ITX_BasicInfoExtern CreateTX_BasicInfoExtern()
        {
            string classNamespace = AssemblyPath + ".TX_BasicInfoExtern";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_BasicInfoExtern)objType;
        }
        public static ITX_VER CreateTX_VER()
        {
            string classNamespace = AssemblyPath + ".TX_VER";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_VER)objType;
        }
        public static ITX_FileIndex CreateTX_FileIndex()
        {
            string classNamespace = AssemblyPath + ".TX_FileIndex";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_FileIndex)objType;
        }
        
        /// <summary>
        /// Like the other factory methods, this one differs only in the class suffix and the target
        /// interface.
        /// </summary>
        public static ITX_BasicInfoType CreateTX_BasicInfoType()
        {
            string classNamespace = AssemblyPath + ".TX_BasicInfoType";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_BasicInfoType)objType;
        }
        public static ITX_FileType CreateTX_FileType()
        {
            string classNamespace = AssemblyPath + ".TX_FileType";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_FileType)objType;
        }
        public static ITX_MainInfo CreateTX_MainInfo()
        {
            string classNamespace = AssemblyPath + ".TX_MainInfo";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_MainInfo)objType;
        }
        public static ITX_ProjectBasicInfo CreateTX_ProjectBasicInfo()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectBasicInfo";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectBasicInfo)objType;
        }
        public static ITX_ProjectBasicInfoExtern CreateTX_ProjectBasicInfoExtern()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectBasicInfoExtern";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectBasicInfoExtern)objType;
        }
        public static ITX_ProjectVER CreateTX_ProjectVER()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectVER";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectVER)objType;
        }
        public static ITX_ProjectDetail CreateTX_ProjectDetail()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectDetail";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectDetail)objType;
        }
        public static ITX_ProjectFile CreateTX_ProjectFile()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectFile";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectFile)objType;
        }
        public static ITX_ProjectFileContent CreateTX_ProjectFileContent()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectFileContent";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectFileContent)objType;
        }
        public static ITX_ProjectFileDetail CreateTX_ProjectFileDetail()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectFileDetail";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectFileDetail)objType;
        }
        public static ITX_ProjectType CreateTX_ProjectType()
        {
            string classNamespace = AssemblyPath + ".TX_ProjectType";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_ProjectType)objType;
        }
        public static ITX_TemplateFile CreateTX_TemplateFile()
        {
            string classNamespace = AssemblyPath + ".TX_TemplateFile";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_TemplateFile)objType;
        }
        public static ITX_TemplateFileDetail CreateTX_TemplateFileDetail()
        {
            string classNamespace = AssemblyPath + ".TX_TemplateFileDetail";
            object objType = CreateObject(AssemblyPath, classNamespace);
            return (ITX_TemplateFileDetail)objType;
        }
        public static ITX_user CreateTX_user()
        {
            string classNamespace = AssemblyPath + ".TX_user";
            object objType = CreateObject(AssemblyPath, classNamespace);
            // A failed creation reaches the caller as null rather than as an exception, so it only
            // shows up when the result is used.
            return (ITX_user)objType;
        }
	}
}
