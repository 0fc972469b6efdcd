/*
 * Holds the text, hint, images and visibility of a presentation and pushes them to bound objects.
 * Every property setter goes through Set, which raises PropertyChanged and then rebinds every
 * binding. A binding either delegates to an adapter or copies one presentation property onto a
 * property of a target object by name. Bindings apply as soon as they are added, and Update
 * reapplies them all. Update with a handler key first fetches an image for this presentation's Key
 * from the resource data manager, then rebinds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.ServiceModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// A presentation (text, hint, image) of an action of the VVpro screens; its bindings copy a
    /// presentation property onto a property of the bound object (e.g. a menu item's text).
    /// </summary>
    public sealed class VVproPresentation : IPresentation
    {
        /// <summary>
        /// Kept in insertion order; every property assignment and every Update rebinds all of them.
        /// </summary>
        private readonly List<IPresentationBinding> bindings = new List<IPresentationBinding>();
        private string text;
        private string hint;
        private Image image;
        private Image largeImage;
        /// <summary>
        /// Starts true, so a new presentation counts as visible until set otherwise.
        /// </summary>
        private bool visible = true;

        [InjectionConstructor]
        public VVproPresentation([ServiceDependency(Required = false)] IPresentationManager manager, [ServiceDependency(Required = false)] IResourceDataManager resourceDataManager)
        {
            this.Manager = manager;
            this.ResourceDataManager = resourceDataManager;
        }

        public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

        public string Key { get; set; }

        public IPresentationManager Manager { get; private set; }

        private IResourceDataManager ResourceDataManager { get; set; }

        public string ResourceDataHandlerRef { get; set; }

        public Image Image { get => this.image; set => this.Set(ref this.image, value, nameof(this.Image)); }

        public Image LargeImage { get => this.largeImage; set => this.Set(ref this.largeImage, value, nameof(this.LargeImage)); }

        public string Text { get => this.text; set => this.Set(ref this.text, value, nameof(this.Text)); }

        public string Hint { get => this.hint; set => this.Set(ref this.hint, value, nameof(this.Hint)); }

        public bool Visible { get => this.visible; set => this.Set(ref this.visible, value, nameof(this.Visible)); }

        /// <summary>
        /// A read-only wrapper over the live list, so later additions and removals show through it.
        /// </summary>
        public ReadOnlyCollection<IPresentationBinding> PresentationBindings => this.bindings.AsReadOnly();

        /// <summary>
        /// Creates a reflection-based binding and applies it at once; with a null
        /// sourcePropertyName the presentation property named like targetPropertyName is copied,
        /// e.g. (menuItem, "Text", null) sets menuItem.Text to this presentation's Text.
        /// </summary>
        public IPresentationBinding AddNewPresentationBinding(object target, string targetPropertyName, string sourcePropertyName)
        {
            var binding = new PropertyBinding { Presentation = this, BoundObject = target, BoundObjectPropertyName = targetPropertyName, SourcePropertyName = sourcePropertyName };
            this.bindings.Add(binding);
            binding.Bind();
            return binding;
        }

        public IPresentationBinding AddNewPresentationBinding(IPresentationAdapter presentationAdapter)
        {
            if (presentationAdapter == null)
            {
                throw new ArgumentNullException(nameof(presentationAdapter));
            }

            // The adapter is pointed at this presentation before its first Bind so that it reads
            // its values from here.
            presentationAdapter.Presentation = this;
            var binding = new PropertyBinding { Presentation = this, PresentationAdapter = presentationAdapter };
            this.bindings.Add(binding);
            binding.Bind();
            return binding;
        }

        /// <summary>
        /// Returns the first binding with that key, or null when none matches.
        /// </summary>
        public IPresentationBinding GetPresentationBinding(string key) => this.bindings.FirstOrDefault(b => b.Key == key);

        public void RemovePresentationBinding(IPresentationBinding presentationBindingToRemove)
        {
            // Unbind runs before removal, even when the binding is not in this presentation's
            // list.
            presentationBindingToRemove.Unbind();
            this.bindings.Remove(presentationBindingToRemove);
        }

        public void RemovePresentationBinding(string key)
        {
            var binding = this.GetPresentationBinding(key);
            if (binding != null)
            {
                this.RemovePresentationBinding(binding);
            }
        }

        public void Update()
        {
            // Reapplies every binding without changing any presentation value.
            foreach (var binding in this.bindings)
            {
                binding.Bind();
            }
        }

        public void Update(string resourceDataHandlerKey) => this.Update(resourceDataHandlerKey, false);

        public void Update(string resourceDataHandlerKey, bool useFallback)
        {
            // The image lookup comes first so that the rebinding which follows already carries the
            // new image.
            this.UpdateResourceDataBinding(resourceDataHandlerKey, useFallback);
            this.Update();
        }

        public void UpdateResourceDataBinding() => this.UpdateResourceDataBinding(this.ResourceDataHandlerRef, false);

        public void UpdateResourceDataBinding(string resourceDataHandlerKey) => this.UpdateResourceDataBinding(resourceDataHandlerKey, false);

        /// <summary>Takes the image of the presentation's key from the resource data handler.</summary>
        public void UpdateResourceDataBinding(string resourceDataHandlerKey, bool useFallback)
        {
            // Does nothing when no resource data manager was injected (the dependency is optional)
            // or no handler key is given.
            if (this.ResourceDataManager == null || string.IsNullOrEmpty(resourceDataHandlerKey))
            {
                return;
            }

            // Looks up an image by this presentation's Key; useFallback selects GetUsingFallback
            // instead of Get.
            var found = useFallback ? this.ResourceDataManager.GetUsingFallback<Image>(this.Key, resourceDataHandlerKey) : this.ResourceDataManager.Get<Image>(this.Key, resourceDataHandlerKey);
            // A failed lookup keeps the current image instead of clearing it; a found one goes
            // through the Image setter, which already rebinds everything.
            if (found != null)
            {
                this.Image = found;
            }
        }

        /// <summary>
        /// There is no equality check: every assignment, even of an unchanged value, raises
        /// PropertyChanged with the property's name and then rebinds all bindings.
        /// </summary>
        private void Set<T>(ref T field, T value, string name)
        {
            field = value;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
            foreach (var binding in this.bindings)
            {
                binding.Bind();
            }
        }

        private sealed class PropertyBinding : IPresentationBinding
        {
            /// <summary>
            /// Each binding gets its own key of 32 hex digits without hyphens, which
            /// GetPresentationBinding and RemovePresentationBinding(string) match against.
            /// </summary>
            public string Key { get; } = Guid.NewGuid().ToString("N");

            public IPresentationAdapter PresentationAdapter { get; set; }

            public IPresentation Presentation { get; set; }

            public string BoundObjectPropertyName { get; set; }

            public object BoundObject { get; set; }

            public string SourcePropertyName { get; set; }

            public void Bind()
            {
                // An adapter binding hands the work entirely to the adapter and ignores the
                // property names.
                if (this.PresentationAdapter != null)
                {
                    this.PresentationAdapter.Bind();
                    return;
                }

                // Without a bound object, a presentation or a target property name there is
                // nothing to copy, so the call does nothing.
                if (this.BoundObject == null || this.Presentation == null || string.IsNullOrEmpty(this.BoundObjectPropertyName))
                {
                    return;
                }

                // Both lookups are case-sensitive; the source name falls back to the target name
                // when it is unset.
                var source = TypeDescriptor.GetProperties(this.Presentation).Find(this.SourcePropertyName ?? this.BoundObjectPropertyName, false);
                var target = TypeDescriptor.GetProperties(this.BoundObject).Find(this.BoundObjectPropertyName, false);
                // A property missing on either side, or a read-only target, is skipped without
                // error.
                if (source != null && target != null && !target.IsReadOnly)
                {
                    target.SetValue(this.BoundObject, source.GetValue(this.Presentation));
                }
            }

            public void Unbind()
            {
                // Only adapter bindings have anything to detach; a property binding just copies on
                // each Bind and keeps no subscription.
                this.PresentationAdapter?.Unbind();
            }
        }
    }
}
