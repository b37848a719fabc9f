// Stand-in for Easy Save 3: ES3.Save writes a value as JSON (System.Text.Json) under its key in a file
// under Application.persistentDataPath, through the ES3Type that the project declares for its type.
// Nothing in the project loads, so there is no reading.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using ES3Types;
using UnityEngine;

public static class ES3
{
	public static void Save<T>(string key, T value, string filePath)
	{
		var path = Path.Combine(Application.persistentDataPath, filePath);
		var file = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
		var stream = new MemoryStream();
		using (var json = new Utf8JsonWriter(stream)) new ES3Writer(json).Write(value);
		// This stub stores the value's JSON directly under its key, whereas Easy Save 3 wraps each
		// saved value in an object with __type and value entries.
		file[key] = JsonNode.Parse(stream.ToArray());
		File.WriteAllText(path, file.ToJsonString());
	}
}

public class ES3Writer
{
	internal readonly Utf8JsonWriter json;

	internal ES3Writer(Utf8JsonWriter json) => this.json = json;

	public void WriteProperty(string name, object value)
	{
		json.WritePropertyName(name);
		Write(value);
	}

	internal void Write(object value)
	{
		if (value != null && ES3Internal.ES3TypeMgr.types.TryGetValue(value.GetType(), out var type))
			type.Write(value, this);
		else
			JsonSerializer.Serialize(json, value, JsonUtility.options);
	}
}

namespace ES3Internal
{
	public static class ES3TypeMgr
	{
		internal static readonly Dictionary<Type, ES3Type> types = Engine.Types
			.Where(t => t.IsSubclassOf(typeof(ES3Type)) && t.GetConstructor(Type.EmptyTypes) != null)
			.Select(t => (ES3Type)Activator.CreateInstance(t)).ToDictionary(t => t.type);
	}
}

namespace ES3Types
{
	public abstract class ES3Type
	{
		public readonly Type type;

		protected ES3Type(Type type) => this.type = type;

		public abstract void Write(object obj, ES3Writer writer);
	}

	public abstract class ES3ObjectType : ES3Type
	{
		protected ES3ObjectType(Type type) : base(type) { }

		public override void Write(object obj, ES3Writer writer)
		{
			writer.json.WriteStartObject();
			WriteObject(obj, writer);
			writer.json.WriteEndObject();
		}

		protected abstract void WriteObject(object obj, ES3Writer writer);
	}

	public class ES3ArrayType : ES3Type
	{
		readonly ES3Type elementType;

		public ES3ArrayType(Type type, ES3Type elementType) : base(type) => this.elementType = elementType;

		public override void Write(object obj, ES3Writer writer)
		{
			writer.json.WriteStartArray();
			foreach (var element in (Array)obj) elementType.Write(element, writer);
			writer.json.WriteEndArray();
		}
	}
}
