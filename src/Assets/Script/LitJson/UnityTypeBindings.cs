/*
 * Teaches the LitJson mapper to write common Unity value types as JSON objects and to read a
 * type-name string back as a System.Type. The static constructor calls Register, so first use of
 * the class registers everything, and the flag lets Register run its body at most once.
 */
using LitJson.Extensions;
using UnityEngine;

namespace LitJson
{
    public static class UnityTypeBindings
    {
        static bool registered;

        static UnityTypeBindings()
        {
            Register();
        }

        public static void Register()
        {
            if (!registered)
            {
                // The flag is set before anything is registered, so every later call returns
                // straight away.
                registered = true;
                // A type is written as its FullName string, e.g. "UnityEngine.Vector3".
                JsonMapper.RegisterExporter(new ExporterFunc<System.Type>(delegate(System.Type v, JsonWriter w)
                {
                    w.Write(v.FullName);
                }));
                // The name is read back with Type.GetType, which returns null when no type of that
                // name can be found.
                JsonMapper.RegisterImporter(new ImporterFunc<string, System.Type>(delegate(string s)
                {
                    return System.Type.GetType(s);
                }));
                // Components are widened to double, so Vector2 (1.5, 0.25) is written as
                // {"x":1.5,"y":0.25}.
                JsonMapper.RegisterExporter(new ExporterFunc<Vector2>(delegate(Vector2 v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("x", (double)v.x);
                    w.WriteProperty("y", (double)v.y);
                    w.WriteObjectEnd();
                }));
                // Held in a local delegate so the Vector3 exporter and the Bounds exporter below
                // write three-component vectors the same way.
                System.Action<Vector3, JsonWriter> writeVector3 = delegate(Vector3 v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("x", (double)v.x);
                    w.WriteProperty("y", (double)v.y);
                    w.WriteProperty("z", (double)v.z);
                    w.WriteObjectEnd();
                };
                JsonMapper.RegisterExporter(new ExporterFunc<Vector3>(delegate(Vector3 v, JsonWriter w)
                {
                    writeVector3(v, w);
                }));
                // Vector4 and Quaternion share the x, y, z, w layout, so their JSON alone does not
                // tell them apart.
                JsonMapper.RegisterExporter(new ExporterFunc<Vector4>(delegate(Vector4 v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("x", (double)v.x);
                    w.WriteProperty("y", (double)v.y);
                    w.WriteProperty("z", (double)v.z);
                    w.WriteProperty("w", (double)v.w);
                    w.WriteObjectEnd();
                }));
                JsonMapper.RegisterExporter(new ExporterFunc<Quaternion>(delegate(Quaternion v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("x", (double)v.x);
                    w.WriteProperty("y", (double)v.y);
                    w.WriteProperty("z", (double)v.z);
                    w.WriteProperty("w", (double)v.w);
                    w.WriteObjectEnd();
                }));
                JsonMapper.RegisterExporter(new ExporterFunc<Color>(delegate(Color v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("r", (double)v.r);
                    w.WriteProperty("g", (double)v.g);
                    w.WriteProperty("b", (double)v.b);
                    w.WriteProperty("a", (double)v.a);
                    w.WriteObjectEnd();
                }));
                // Color32 channels are bytes written as whole numbers, e.g. (255, 128, 0, 255)
                // gives {"r":255,"g":128,"b":0,"a":255}, unlike the fractional doubles written for
                // Color.
                JsonMapper.RegisterExporter(new ExporterFunc<Color32>(delegate(Color32 v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("r", (long)v.r);
                    w.WriteProperty("g", (long)v.g);
                    w.WriteProperty("b", (long)v.b);
                    w.WriteProperty("a", (long)v.a);
                    w.WriteObjectEnd();
                }));
                // Bounds becomes two nested vector objects under "center" and "size"; extents, min
                // and max are not written because they follow from those two.
                JsonMapper.RegisterExporter(new ExporterFunc<Bounds>(delegate(Bounds v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WritePropertyName("center");
                    writeVector3(v.center, w);
                    w.WritePropertyName("size");
                    writeVector3(v.size, w);
                    w.WriteObjectEnd();
                }));
                // Only position and size are written; derived values such as xMax are left out.
                JsonMapper.RegisterExporter(new ExporterFunc<Rect>(delegate(Rect v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("x", (double)v.x);
                    w.WriteProperty("y", (double)v.y);
                    w.WriteProperty("width", (double)v.width);
                    w.WriteProperty("height", (double)v.height);
                    w.WriteObjectEnd();
                }));
                // The integer edges are written as long values in top, left, bottom, right order.
                JsonMapper.RegisterExporter(new ExporterFunc<RectOffset>(delegate(RectOffset v, JsonWriter w)
                {
                    w.WriteObjectStart();
                    w.WriteProperty("top", (long)v.top);
                    w.WriteProperty("left", (long)v.left);
                    w.WriteProperty("bottom", (long)v.bottom);
                    w.WriteProperty("right", (long)v.right);
                    w.WriteObjectEnd();
                }));
            }
        }
    }
}
