/*
 * Loads a JSON text asset, from Resources in the single version or otherwise from an asset bundle
 * on disk, and converts it into the game's ValueVector or ValueMap types. The two public loaders
 * handle a top-level array or object, while jsonToVector and jsonToMap call each other for nested
 * data. Scalars are typed by inspecting their text, so the same rules apply at every depth.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
    public class JsonAnalysis : Singleton<JsonAnalysis>
    {
        /// <summary>
        /// 将json文件解析为ValueVector，仅供第一层解析的文件使用
        /// </summary>
        public ValueVector getValueVectorFromFile(string filename)
        {
            ValueVector retvalue = null;

            TextAsset jsonObj;
            if (Global.g_PlayerManager().singleVersion)
            {
                jsonObj = (TextAsset)Resources.Load("DesignScripts/JsonScripts/" + filename, typeof(TextAsset));
            }
            else
                jsonObj = (TextAsset)MonoSingleton<AssetBundleManager>.Instance.CreateFromAssetBundleOnDisk(AssetBundleManager.GetPlatformPath() + filename.ToLower(), filename, typeof(TextAsset));

            JSONNode jd = JSONNode.Parse(jsonObj.text);

            // A root that is not an array logs an error and leaves retvalue null, so callers must
            // handle a null result.
            if (jd.AsArray != null)
            {
                retvalue = jsonToVector(jd);
            }

            else
                Debug.LogError("not is array");

            return retvalue;
        }

        /// <summary>
        /// 将json文件解析为ValueMap，仅供第一层解析的文件使用
        /// </summary>
        public ValueMap getValueMapFromFile(string filename)
        {
            ValueMap retvalue = null;

            TextAsset jsonObj;
            if (Global.g_PlayerManager().singleVersion)
            {
                jsonObj = (TextAsset)Resources.Load("DesignScripts/JsonScripts/" + filename, typeof(TextAsset));
            }
            else
                jsonObj = (TextAsset)MonoSingleton<AssetBundleManager>.Instance.CreateFromAssetBundleOnDisk(AssetBundleManager.GetPlatformPath() + filename.ToLower(), filename, typeof(TextAsset));

            JSONClass jd = JSON.Parse(jsonObj.text) as JSONClass;

            if (jd.AsObject != null)
                retvalue = jsonToMap(jd);
            else
                Debug.LogError("not is map");

            return retvalue;
        }

        /// <summary>
        /// 将多层json数据解析为ValueVector
        /// </summary>
        protected ValueVector jsonToVector(JSONNode jd)
        {
            ValueVector retvalue = new ValueVector();

            for (int i = 0; i < jd.Count; i++)
            {
                // Each element is classified in a fixed order: array, object, the literal text
                // true or false, text containing a dot that parses as a double, a non-zero int,
                // then any non-empty text. For example, 3.5 becomes a double, 12 an int, and 0
                // falls through to the string "0".
                JSONNode nd = jd[i];

                if (nd.AsArray != null)
                {
                    retvalue.Add(new Value(jsonToVector(nd)));
                }
                else if (nd.AsObject != null)
                {
                    JSONClass jnd = jd[i] as JSONClass;
                    retvalue.Add(new Value(jsonToMap(jnd)));
                }
                else if (nd.Value == "true" || nd.Value == "false")
                {
                    retvalue.Add(new Value(nd.AsBool));
                }
                else if (nd.Value.Contains(".") && IsNumber(nd.Value))
                {
                    retvalue.Add(new Value(nd.AsDouble));
                }
                else if (nd.AsInt != 0)
                { 
                    retvalue.Add(new Value(nd.AsInt));
                }
                else if (!string.IsNullOrEmpty(nd.Value))
                {
                    retvalue.Add(new Value(nd.Value));
                }

            }

            return retvalue;
        }

        protected ValueMap jsonToMap(JSONClass jd)
        {
            ValueMap retvalue = new ValueMap();

            // Iterates the node's underlying dictionary, converting each value by the same rules
            // as jsonToVector.
            Dictionary<string, JSONNode> mapData = jd.m_Dict;


            foreach (KeyValuePair<string, JSONNode> r in mapData)
            {
                string key = r.Key;
                JSONNode value = r.Value;

                if (value.AsArray != null)
                {
                    retvalue[key] = new Value(jsonToVector(value));
                }
                else if (value.AsObject != null)
                {
                    retvalue[key] = new Value(jsonToMap(value as JSONClass));
                }
                else if (value.Value == "true" || value.Value == "false")
                {
                    retvalue[key] = new Value(value.AsBool);
                }
                else if (value.Value.Contains(".") && IsNumber(value.Value))
                {
                    retvalue[key] = new Value(value.AsDouble);
                }
                else if (value.AsInt != 0)
                {
                    retvalue[key] = new Value(value.AsInt);
                }
                else if (!string.IsNullOrEmpty(value.Value))
                {
                    retvalue[key] = new Value(value.Value);
                }

            }

            return retvalue;
        }

        private static bool IsNumber(string s)
        {
            double d;
            // Only the success flag matters; the parsed value is discarded and read again through
            // AsDouble.
            return double.TryParse(s, out d);
        }
    }
}
