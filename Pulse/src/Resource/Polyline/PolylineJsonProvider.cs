/*
 * Turns a parsed JSON dictionary into a PolylineSheet. JsonDeserializer fills a
 * PolylineSheetDescription, then the private helpers walk lines and then points, converting each
 * point and colour into a PolylineDataItem. Every output array has the same length and order as
 * its input array.
 */
using System.Collections.Generic;
using Pulse.Json;
using Pulse.Graphics;

using Pulse.Resource.CommonJson;

namespace Pulse.Resource.Polyline
{
	public class PolylineDataDescription
	{
		[JsonMember("points")]
		public PolylineItemDescription[] Points;
	}

	public class PolylineItemDescription
	{
		/// <summary>
		/// Every item starts with all four colour channels at 255, so an item whose colour nothing
		/// assigns keeps that value.
		/// </summary>
		public PolylineItemDescription():base()
		{
			Color.R = 255;
			Color.G = 255;
			Color.B = 255;
			Color.A = 255;
		}
		[JsonMember("point")]
		public PointDescription Point;
		[JsonMember("color")]
		public ColorDescription Color;
	}

	public class PolylineSheetDescription
	{
		[JsonMember("lines")]
		public PolylineDataDescription[] Lines;
	}

	static public class PolylineSheetJsonProvider
	{
		/// <summary>
		/// Produces one PolylineData per line description, at the same index.
		/// </summary>
		static private PolylineData[] PolylineDataArrayFromDescription(PolylineDataDescription[] descs)
		{
			int dataLength = descs.Length;
			PolylineData[] data = new PolylineData[dataLength];
			
			for(int i = 0; i < dataLength; ++i)
			{
				data[i] = DataFromDescription(descs[i]);
			}
			
			return data;
		}
		
		static private PolylineData DataFromDescription(PolylineDataDescription desc)
		{
			int itemCount = desc.Points.Length;
			PolylineDataItem[] dataItems = new PolylineDataItem[itemCount];
			for(int i = 0; i < itemCount; ++i)
			{
				dataItems[i] = DataItemFromDescription(desc.Points[i]);
			}
			
			return new PolylineData(dataItems);
		}
		
		static private PolylineDataItem DataItemFromDescription(PolylineItemDescription desc)
		{
			// Point and colour description fields are copied component by component into Vector2D
			// and Pulse.Color.
			Vector2D vertex = new Vector2D(desc.Point.X, desc.Point.Y);
			Pulse.Color color = new Pulse.Color(desc.Color.R, desc.Color.G, desc.Color.B, desc.Color.A);
			
			return new PolylineDataItem(vertex, color);
		}
		
		static public PolylineSheet GetPolylineSheet(Dictionary<string, object> dict)
		{
			// A null dictionary gives a null sheet instead of an exception.
			if(dict != null)
			{
				PolylineSheetDescription sheetDescription = JsonDeserializer.Deserialize<PolylineSheetDescription>(dict);
				return new PolylineSheet(PolylineDataArrayFromDescription(sheetDescription.Lines));
			}
			else return null;
		}
	}
}
