// Stand-in for the Unity engine: rendering holds the values set on it and draws nothing; a renderer prints its
// material and colour changes. A texture encodes as a real PNG of a blank (black) image of its size.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class Shader : Object
    {
        Shader() { }

        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        // The renderer that holds this copy, which prints its colour changes.
        internal Renderer owner;

        Material() { }
        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { Color c; return colors.TryGetValue("_Color", out c) ? c : Color.white; }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value)
        {
            colors[name] = value;
            if (owner != null && name == "_Color")
                owner.ShowColor(value);
        }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
    }

    public class Renderer : Component
    {
        // A renderer in a scene file has its material set.
        Material m_Material = new Material(Shader.Find("Standard")) { name = "Default-Material" };
        string shownMaterial;
        Color shownColor;

        // As in Unity, reading material gives this renderer its own copy. What the player sees is printed
        // when it changes: the material assigned, then its colour.
        public Material material
        {
            get
            {
                if (m_Material != null && m_Material.owner != this)
                    m_Material = new Material(m_Material) { owner = this };
                return m_Material;
            }
            set
            {
                m_Material = value;
                if (value != null && value.name != shownMaterial)
                {
                    shownMaterial = value.name;
                    EngineHost.Show(this, "material " + value.name);
                }
            }
        }

        internal void ShowColor(Color value)
        {
            if (value == shownColor)
                return;
            shownColor = value;
            EngineHost.Show(this, "colour " + value);
        }
    }

    public sealed class Projector : Behaviour
    {
        public float farClipPlane { get; set; } = 100;
        public float orthographicSize { get; set; } = 10;
        // A projector in a scene file has its material set.
        public Material material { get; set; } = new Material(Shader.Find("Projector/Light"));
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
    }

    public enum TextureFormat
    {
        RGB24 = 3
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        readonly int width, height;

        Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
        }

        // The screen is not drawn, so the pixels stay blank.
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        public byte[] EncodeToPNG() { return BlankPng(width, height); }

        // An 8-bit RGB PNG of black pixels.
        internal static byte[] BlankPng(int width, int height)
        {
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                byte[] row = new byte[1 + 3 * width];
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var header = new MemoryStream();
            header.Write(BigEndian(width), 0, 4);
            header.Write(BigEndian(height), 0, 4);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] typed = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(typed, 0);
            data.CopyTo(typed, 4);
            png.Write(BigEndian(data.Length), 0, 4);
            png.Write(typed, 0, typed.Length);
            png.Write(BigEndian((int)Crc32(typed)), 0, 4);
        }

        static uint Crc32(byte[] bytes)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            return ~crc;
        }

        static byte[] BigEndian(int v)
        {
            return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }
    }
}
