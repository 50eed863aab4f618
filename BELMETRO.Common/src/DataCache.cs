/*
 * Reads and writes entries by string key in the process-wide ASP.NET cache reached through
 * HttpRuntime.Cache, either with no expiry or with a caller-supplied absolute and sliding
 * expiration.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace BELMETRO.Common
{
	/// <summary>
	/// DataCache 的摘要说明。
	/// </summary>
	public class DataCache
	{
		public DataCache()
		{}
		#region 数据缓存类
		/// <summary>
		/// 得到Cache缓存
		/// </summary>
		public static object GetCache(string CacheKey)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			// The indexer returns null when the key is absent or the entry has expired or been
			// evicted.
			return objCache[CacheKey];
		}

		/// <summary>
		/// 写到Cache缓存
		/// </summary>
		public static void SetCache(string CacheKey, object objObject)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			// Insert replaces any entry already stored under the same key.
			objCache.Insert(CacheKey, objObject);
		}

		/// <summary>
		/// 写到Cache缓存（绝对过期时间和相对过期时间）
		/// </summary>
		public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			// The cache rejects a call that sets both expirations, so one argument must be
			// Cache.NoAbsoluteExpiration or Cache.NoSlidingExpiration.
			objCache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
		}
	
		#endregion
    }
}
