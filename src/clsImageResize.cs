/*
 * Resizes an image file in place so it fits a width and height box while keeping its aspect ratio.
 * GenerateThumb first copies the file to a sibling with a "_thumb" suffix, so the copy is resized
 * and the source stays as it was. ResizeImage saves the scaled bitmap under a random name in the
 * same folder, then deletes the original and moves the new file into its place.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BradaNex
{
	#region
	public class clsImageResize
	{
		private static string ThumbSuffix="_thumb";
		public static void GenerateThumb(string ImagePath,int Width,int Height)
		{
			string NewImagePath=Path.GetDirectoryName(ImagePath)+Path.DirectorySeparatorChar+GetThumImageName(ImagePath);
			// File.Copy is called without overwrite, so it throws if a thumbnail of that name
			// already exists.
			File.Copy(ImagePath,NewImagePath);
			ResizeImage(NewImagePath,Width,Height);
		}
		
		//Function to resize Image
		public static void ResizeImage(string ImagePath,int Width,int Height)
		{
			int NewWidth=0;
			int NewHeigth=0;
			float WidthRatio;
			float HeigthRatio;
			float Ratio;

			Image objimage=Image.FromFile(ImagePath);

			WidthRatio=(float)Width/(float)objimage.Width;
			HeigthRatio=(float)Height/(float)objimage.Height;

			// The smaller ratio is taken so both sides fit the box. For example, 800x600 into
			// 200x200 gives ratios 0.25 and 0.333, so 0.25 is used and the result is 200x150. An
			// image smaller than the box gets a ratio above 1 and is enlarged.
			if(HeigthRatio<WidthRatio)
				Ratio=HeigthRatio;
			else
				Ratio=WidthRatio;

			NewWidth=(int)(objimage.Width*Ratio);
			NewHeigth=(int)(objimage.Height*Ratio);

			// Graphics.FromImage throws for an indexed pixel format, so a GIF or palette PNG source
			// is drawn onto a 32-bit bitmap instead.
			Image objNewImage=new Bitmap(NewWidth,NewHeigth,(objimage.PixelFormat&PixelFormat.Indexed)!=0?PixelFormat.Format32bppArgb:objimage.PixelFormat);
			Graphics objgraphics=Graphics.FromImage(objNewImage);
			objgraphics.CompositingQuality=System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			objgraphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			objgraphics.InterpolationMode=System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			System.Drawing.Rectangle destRect=new System.Drawing.Rectangle(0,0,NewWidth,NewHeigth);
			objgraphics.DrawImage(objimage,destRect);
			objgraphics.Dispose();

			// The output format follows the file's extension, not the format the source data was
			// actually read in.
			String ext=Path.GetExtension(ImagePath).ToLower();
			ImageFormat format;
			switch(ext)
			{
				case ".jpg":
				case ".jpeg":
					format=ImageFormat.Jpeg;
					break;
				case ".gif":
					format=ImageFormat.Gif;
					break;
				case ".bmp":
					format=ImageFormat.Bmp;
					break;
				case ".png":
					format=ImageFormat.Png;
					break;
				default :
					// Both images are released first, so the source file is not left locked.
					objimage.Dispose();
					objNewImage.Dispose();
					throw new System.Exception("File Format "+ext+" Not Supported.");
			}
			// Image.FromFile keeps the source file open until the image is disposed, so the result
			// is written to a fresh random name rather than straight over ImagePath.
			String path=Path.GetDirectoryName(ImagePath)+Path.DirectorySeparatorChar;
			String fname=Path.GetRandomFileName();
			while(File.Exists(path+fname))
				fname=Path.GetRandomFileName();
			objNewImage.Save(path+fname,format);
			objimage.Dispose();
			objNewImage.Dispose();

			File.Delete(ImagePath);
			File.Move(path+fname,ImagePath);
		}

		public static string GetThumImageName(string FileName)
		{
			// The directory is dropped here, so "dir/photo.jpg" gives "photo_thumb.jpg" and the
			// caller prepends the folder.
			return Path.GetFileNameWithoutExtension(FileName)+ThumbSuffix+Path.GetExtension(FileName);
		}	
	}
	#endregion
}
