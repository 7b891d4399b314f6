/*
 * Uploads local files to an FTP server through FtpWebRequest; each instance holds the credentials
 * and a base directory URL. The factory of probes that directory with a listing request and throws
 * if the probe fails. D walks a relative path one segment at a time, checking or creating each
 * directory and returning a new instance rooted there. copyFrom then stores a file in the current
 * directory. DirExists, MakeDir and UploadFile turn any exception into false, so callers see only
 * the exceptions thrown by of, _D and copyFrom.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using JSON_RW_DLL;
namespace MES2_0_VC6_JSON
{
	class FtpTool
	{
        string user;
        string pwd;
        string path;
        /// <summary>
        /// Private so that of performs the server check; _D calls it directly because it has
        /// already confirmed the directory.
        /// </summary>
        FtpTool(string user,string pwd,string path)
        {
            this.user = user;
            this.pwd = pwd;
            this.path = path;
        }

        public static FtpTool of(string user, string pwd, string path)
        {
            FtpTool ins = new FtpTool(user,pwd,path);
            if (!DirExists(user, pwd, path))
            {
                throw new Exception(string.Format("FTP({0})连接不上", path));
            }
            return ins;
        }

        public FtpTool D(string path)
        {
            if(string.IsNullOrWhiteSpace(path))
            {
                return this;
            }
            return path.Split(new char[] { '/','\\'})
                .Where((it)=>(!string.IsNullOrWhiteSpace(it)))
                .Select((it)=>(it.Trim()))
                .Aggregate(this, (acc, it) => acc._D(it));
        }

        private FtpTool _D(string path)
        {
            // The result always ends in "/", so the next segment or file name joins without a
            // doubled separator.
            string _path = this.path.EndsWith("/") ? (this.path + path + "/") : (this.path +"/" + path + "/");
            // MKD is sent only when the listing fails, for any reason, and an existing directory
            // never gets MKD.
            if (DirExists(user, pwd, _path) || MakeDir(user, pwd, _path))
            {
                return new FtpTool(user,pwd, _path);
            }
            throw new Exception(string.Format("FTP服务器没有目录{0},且创建目录失败", _path));
        }

        /**
         * 将指定文件复制到目标服务器
         * 
         * 目标服务器路径为 this.path + "/" + fn
         * 
         * 若目录 this.path 不存在，或不够权限访问，则会失败
         */
        public FtpTool copyFrom(FileInfo fileInfo,string fn)
        {
            if(! fileInfo.Exists )
            {
                throw new Exception(string.Format("文件({0})不存在", fileInfo.FullName));
            }
            if (!UploadFile(user, pwd, path, fn, fileInfo))
            {
                throw new Exception( string.Format("上传文件({0})到服务器({1})失败",fn,this.path));
            }
            return this;
        }

        private static FtpWebRequest Connect(string user, string pwd, string path,string ftpMethod)
        {
            // Each call builds a new single-use request; KeepAlive false closes the control
            // connection after the reply.
            FtpWebRequest conn = FtpWebRequest.Create(path) as FtpWebRequest;
            conn.UseBinary = true;
            conn.KeepAlive = false;
            conn.Credentials = new NetworkCredential(user, pwd);
            conn.Method = ftpMethod;
            return conn;
        }

        /**
         * 判断ftp服务器上的目录是否存在
         */
        private static bool DirExists(string user, string pwd, string path)
        {
            path = path.EndsWith("/") ? path : path + "/";
            // GetResponse throws on an error reply, so reaching the return means the server
            // accepted the listing.
            FtpWebRequest conn = Connect(user, pwd, path, "NLST");
            try
            {
                using (FtpWebResponse res = conn.GetResponse() as FtpWebResponse)
                {
                    FtpStatusCode status = res.StatusCode;
                    return true;
                }
            }
            catch (Exception) 
            {
                return false;
            }
        }

        /**
         * 在ftp服务器创建目录
         */
        private static bool MakeDir(string user, string pwd, string path)
        {
            path = path.EndsWith("/") ? path : path + "/";
            FtpWebRequest conn = Connect(user, pwd, path, "MKD");
            try
            {
                using (FtpWebResponse response = conn.GetResponse() as FtpWebResponse)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /**
         * 将本机文件拷贝到指定的FTP服务器目录
         */
        private static bool UploadFile(string user, string pwd, string path, string fn, FileInfo fileInfo)
        {
            path = path.EndsWith("/") ? path + fn : path + "/" + fn;
            FtpWebRequest reqFTP = Connect(user, pwd, path, "STOR");

            // The declared length comes from the file size read when the request is built.
            reqFTP.ContentLength = fileInfo.Length;
            
            try
            {
                using (Stream requestStream = reqFTP.GetRequestStream())
                {
                    using (FileStream fs = fileInfo.OpenRead())
                    {
                        // Copies in 2048-byte chunks until Read returns 0, so a 5000-byte file
                        // goes as 2048, 2048 and 904 bytes.
                        byte[] buffer = new byte[2048];
                        int totalReadLength = fs.Read(buffer, 0, 2048);
                        while (totalReadLength > 0)
                        {
                            requestStream.Write(buffer, 0, totalReadLength);
                            totalReadLength = fs.Read(buffer, 0, 2048);
                        }
                    }
                }
                // Returns true once every byte is written and the request stream is disposed; this
                // method reads no server response.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

	}
}
