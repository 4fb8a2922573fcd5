// Stand-in for LitJson: the exporters, importers and writer that UnityTypeBindings uses, written through System.Text.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace LitJson {
	public delegate void ExporterFunc<T> (T obj, JsonWriter writer);
	public delegate TValue ImporterFunc<TJson, TValue> (TJson input);

	public static class JsonMapper {
		static Dictionary<Type, Action<object, JsonWriter>> exporters = new Dictionary<Type, Action<object, JsonWriter>> ();
		static Dictionary<Type, Func<string, object>> importers = new Dictionary<Type, Func<string, object>> ();

		public static void RegisterExporter<T> (ExporterFunc<T> exporter){
			exporters[typeof(T)] = (obj, writer) => exporter ((T)obj, writer);
		}

		public static void RegisterImporter<TJson, TValue> (ImporterFunc<TJson, TValue> importer){
			importers[typeof(TValue)] = json => importer (JsonSerializer.Deserialize<TJson> (json));
		}

		public static string ToJson (object obj){
			var writer = new JsonWriter ();
			// A type with no registered exporter throws KeyNotFoundException here, unlike LitJson,
			// which writes such an object's public fields and properties by reflection.
			exporters[obj is Type ? typeof(Type) : obj.GetType ()] (obj, writer);
			return writer.ToString ();
		}

		public static T ToObject<T> (string json){
			// Likewise, a target type with no importer throws here instead of being filled by
			// reflection.
			return (T)importers[typeof(T)] (json);
		}
	}

	public class JsonWriter {
		MemoryStream _stream = new MemoryStream ();
		Utf8JsonWriter _writer;

		public JsonWriter (){
			_writer = new Utf8JsonWriter (_stream);
		}

		public void WriteObjectStart (){ _writer.WriteStartObject (); }
		public void WriteObjectEnd (){ _writer.WriteEndObject (); }
		public void WritePropertyName (string name){ _writer.WritePropertyName (name); }
		public void Write (string value){ _writer.WriteStringValue (value); }
		public void Write (double value){ _writer.WriteNumberValue (value); }
		public void Write (long value){ _writer.WriteNumberValue (value); }

		public override string ToString (){
			_writer.Flush ();
			return Encoding.UTF8.GetString (_stream.ToArray ());
		}
	}
}

namespace LitJson.Extensions {
	public static class Extensions {
		public static void WriteProperty (this JsonWriter w, string name, double value){
			w.WritePropertyName (name);
			w.Write (value);
		}

		public static void WriteProperty (this JsonWriter w, string name, long value){
			w.WritePropertyName (name);
			w.Write (value);
		}
	}
}
