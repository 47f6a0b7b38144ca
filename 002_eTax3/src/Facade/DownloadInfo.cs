/*
 * Carries one download's state between asynchronous callbacks: request, response stream, a
 * 1024-byte read buffer, bytes processed, a length starting at -1, a fixed or growing data buffer,
 * and any error.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;

namespace eTax3.Facade
{
    /// <summary>
    /// WebDownload的下载状态
    /// </summary>
    public class DownloadInfo
    {
        const int BUFFER_SIZE = 1024;

        public WebRequest Request;
        public DownloadProgressHandler ProgressCallback;
        public bool useFastBuffers = true;
        public byte[] dataBufferFast;
        public ArrayList dataBufferSlow;
        public int dataLength = -1;
        public byte[] BufferRead = new byte[BUFFER_SIZE];
        public Stream ResponseStream;
        public int bytesProcessed;
        public Exception Error;
    }
}
