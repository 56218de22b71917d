/*
 * Holds a private static resource loader slot that starts null, next to an empty constructor.
 */
using UnityEngine;

namespace IxteTra
{
    public class MidLayerTools
    {
        public MidLayerTools()
        {
        }

        // 一定要在调用Bundle相关函数之前被设置
        private static IResourceLoader sResLoader = null;
    }
}
