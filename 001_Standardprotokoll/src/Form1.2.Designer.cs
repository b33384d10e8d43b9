namespace Standardprotokoll
{
    partial class Form1
    {
        public Inventor.Application ThisApplication;
        private System.ComponentModel.IContainer components;
    }
}
