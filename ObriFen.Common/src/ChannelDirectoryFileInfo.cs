/*
 * Creates a new channel directory and copies a set of source files into it, and adds helpers that
 * test for or delete a directory. CreateChannelDir first makes the directory. Then, for each
 * hashtable entry, it removes any same-named target, checks that the source exists and copies it
 * across. An exception inside that loop becomes a false result.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;

namespace ObriFen.Common
{
	public sealed class ChannelDirectoryFileInfo
	{
		
		public bool CreateChannelDir(string _dirName, Hashtable _FileInfo)
		{
			// This call sits outside the try below, so an already-existing directory reaches the
			// caller as an exception rather than as false.
			string str = CreateChannelDirectory(_dirName);
			if (!string.IsNullOrEmpty(str))
			{
				try
				{
					// Each key is a source file path and each value is the file name to use inside
					// the new directory; files copied before a failure stay in place.
					foreach (DictionaryEntry de in _FileInfo)
					{	//源地址、文件名,栏目路径
                       string destPath = str + @"\" + de.Value;
                       FileInfo _fInfo = new FileInfo(de.Key.ToString());
					   //判断文件克隆至栏目目录下是否存在，不存在则从专题中copy一份
					   EnsureSourceFileExists(de.Key.ToString(), destPath);
                       MoveFile(_fInfo, destPath);	
					}
				}
				catch
				{
					return false;
				}
				return true;
			}
			return false;
		}

		private void EnsureSourceFileExists(string sourcePath, string destPath)
		{
            FileInfo _fInfo = new FileInfo(sourcePath);         
            string dirPath = _fInfo.Directory.FullName;  //目录
			if (!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
			}            
			if (File.Exists(destPath))  //同名文件存在的话,使用销毁
			{
				// The target is removed first because FileInfo.CopyTo without an overwrite flag
				// throws when the destination file already exists.
				File.Delete(destPath);	//特性,如果栏目模板与当前专题是一样名称,则先删除(这样才能实现同样名字的栏目模板可以不必修改使用)
			}			
			try
			{
				if (!_fInfo.Exists)
					throw new FileNotFoundException("原文件不存在");					
			}
			catch (Exception ex)
			{
				throw new Exception("对文件的操作过程中发生异常:" + ex.Message);
			}
            finally
			{
				dirPath = null;
			}		
		}
		
		private void MoveFile(FileInfo fInfo, string destPath)
		{
			try
			{
				fInfo.CopyTo(destPath);
			}
			catch (Exception ex)
			{
				throw new Exception("在对文件的操过程中发生异常:" + ex.Message);
			}			
		}		
		
		
		private string CreateChannelDirectory(string _dirName)
		{
            DirectoryInfo _dInfo = new DirectoryInfo(_dirName);
			string _CreateDirPath = string.Empty;
			if(!_dInfo.Exists)
			{
				_dInfo.Create();  
				_CreateDirPath = _dInfo.FullName;
			}
			else
			{
				throw new Exception("文件夹己存在");
			}
			return _CreateDirPath;
		}
		
		
		public bool DirectoryExist(string _dirPath)
		{
			DirectoryInfo _dirInfo = new DirectoryInfo(_dirPath);
			if(_dirInfo.Exists)
			{
				return true;
			}
			return false;			
		}
		
		
		public bool DirectoryDelete(string _dirPath)
		{
			if(!(_dirPath.Length == 0))
			{
				try
				{
					DirectoryInfo _dirInfo = new DirectoryInfo(_dirPath); 
					// Delete without the recursive flag throws on a non-empty directory, and the
					// catch turns that into false.
					_dirInfo.Delete();
					return true;
				}
				catch
				{
					return false;
				}
			}
			return false;
		}		
	}

}
