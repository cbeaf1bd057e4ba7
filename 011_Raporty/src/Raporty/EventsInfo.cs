/*
 * Delegate signatures for section, render, report, time-estimate and resource events; the render
 * handler takes MigraDocCore's document-preparation progress arguments, so that rendering
 * namespace is imported.
 */
using MigraDocCore.Rendering;

namespace Raporty
{
    public delegate void SectionProgressEventHandler(object sender, SectionProgressEventArgs e);
}

namespace PeldaNex
{
    public delegate void RenderProgressEventHandler(object sender, DocumentRenderer.PrepareDocumentProgressEventArgs e);
    public delegate void RaportProgressEventHandler(object sender, RaportProgressArgs e);
    public delegate void TimeEstimatorEventHandler(object sender, TimeEstArgs e);
    public delegate void ResourceErrorEventHandler(object sender, ResourceEventArgs e);
}
