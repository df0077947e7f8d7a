/*
 * Wraps the process-wide MemoryCache.Default with static methods: GetCache reads an entry by key,
 * and SetCache stores or replaces one under a policy with either an absolute or a sliding
 * expiration, never both. The default cache is shared by every caller in the process, and its
 * entries are lost when the process exits.
 */
using System;
using System.Runtime.Caching;

namespace Angel.IOT3.Common.Web
{
    /// <summary>
    /// 缓存相关的操作类，存放在进程内的 MemoryCache 中
    /// </summary>
    public class DataCache
    {
        /// <summary>
        /// 获取当前应用程序指定CacheKey的Cache值，没有或已过期时为 null
        /// </summary>
        public static object GetCache(string CacheKey)
        {
            return MemoryCache.Default.Get(CacheKey);
        }

        /// <summary>
        /// 设置当前应用程序指定CacheKey的Cache值；slidingExpiration 为 TimeSpan.Zero 时只按绝对时间过期
        /// </summary>
        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            CacheItemPolicy policy = new CacheItemPolicy();
            if (slidingExpiration == TimeSpan.Zero)
            {
                policy.AbsoluteExpiration = absoluteExpiration;
            }
            else
            {
                policy.SlidingExpiration = slidingExpiration;
            }
            MemoryCache.Default.Set(CacheKey, objObject, policy);
        }
    }
}
