/*
 * Loads a text map file from the persistent data path, reads its width and height from the first
 * two lines, and marks each listed cell in a bit set sized width times height. The constructor
 * builds the path and calls LoadFile, which reads the whole file and passes the bytes to
 * DoBytesMapConfig. Each method checks a static hotfix delegate: when it is set, it replaces
 * LoadFile and the parser, and runs after the constructor's load.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using XLua;

public class MapConfig
{
    /// <summary>
    /// Holds one bit per cell, at index y * map_x + x; only the cells listed in the file are
    /// marked.
    /// </summary>
    private BitFlagSet _static_set;
    private BitFlagSet _scene_set;

    public uint map_x;
    public uint map_y;

    private static __Gen_Hotfix_Delegate5 _c__Hitfix0_ctor = null;
    public MapConfig(string path)
    {
        string localPath = PlatformPathMng.SubPathByPlatform("Scene/" + path);
        string basePath = PlatformPathMng.GetFilePath(localPath, AssetPathType.PersistentDataPath, ".txt");

        LoadFile(basePath, DoBytesMapConfig);

        if (null != _c__Hitfix0_ctor)
        {
            _c__Hitfix0_ctor(this, path);
        }
    }

    private static __Gen_Hotfix_Delegate5 __Hitfix0_DoBytesMapConfig = null;
    private void DoBytesMapConfig(byte[] bytes)
    {
        if ( null != __Hitfix0_DoBytesMapConfig)
        {
            __Hitfix0_DoBytesMapConfig(this, bytes);
            return;
        }

        string str = Encoding.UTF8.GetString(bytes);
        str = str.ToLower();

        //按行读取数据
        string[] _strs = str.Split(char.Parse("\n"));

        string x_limit = _strs[0];
        string y_limit = _strs[1];

        // Example: the line "max_x()->120." becomes "120".
        x_limit = x_limit.Replace("max_x()->", string.Empty);
        x_limit = x_limit.Replace(".", string.Empty);

        y_limit = y_limit.Replace("max_y()->", string.Empty);
        y_limit = y_limit.Replace(".", string.Empty);

        map_x = uint.Parse(x_limit);
        map_y = uint.Parse(y_limit);

        //实例化位集,此位集描述静态遮罩。生命时间是整个场景。
        _static_set = new BitFlagSet(map_x * map_y);
        _static_set.ClearAllFlags();

        //实例化位集,此位集描述动态遮罩，比如战斗或者玩家随机走动。生命时间是整个场景。
        _scene_set = new BitFlagSet(map_x * map_y);
        _scene_set.ClearAllFlags();

        for (int i = 2; i < _strs.Length; i++)
        {
            string inter = _strs[i];
            // Skips blank lines, including a lone "\r" left by CRLF line endings.
            if (inter == "\r" || inter == "\n" || inter == string.Empty)
            {
                continue;
            }

            // Trim removes the trailing "\r", so "get(3,2)->0;\r" becomes "3,2" after the
            // replacements.
            inter = inter.Trim();

            inter = inter.Replace("get(", string.Empty);
            inter = inter.Replace(")", string.Empty);
            inter = inter.Replace("->0;", string.Empty);

            string[] xy = inter.Split(char.Parse(","));

            uint x = uint.Parse(xy[0]);
            uint y = uint.Parse(xy[1]);

            // Example: with map_x 100, cell (3,2) gives index 2 * 100 + 3 = 203.
            int index = (int)(y * map_x + x);

            _static_set.MarkFlagByIndex(index);
        }
    }

    private static __Gen_Hotfix_Delegate45 __Hitfix0_LoadFile = null;
    public void LoadFile(string patch, Action<byte[]> callBack)
    {
        if ( null != __Hitfix0_LoadFile)
        {
            __Hitfix0_LoadFile(this, patch, callBack);
            return;
        }

        // FileMode.Open throws if the file does not exist, and the callback runs while the stream
        // is still open.
        using (FileStream file = new FileStream(patch, FileMode.Open))
        {
            byte[] bytes = new byte[file.Length];
            file.Read(bytes, 0, (int)file.Length);
            callBack(bytes);
        }
    }
}
